using UnityEngine;
using UnityEngine.UI;

public class CountDownInfantry : MonoBehaviour
{
    public Slider time;
    private float cooldown;
    private float currentCoolDown;
    public BattleTurnController controller;
    private bool isStart;
    // Use this for initialization
    void Start()
    {
        if (controller == null)
        {
            this.controller = BattleTurnController.getIns();
        }
        this.gameObject.SetActive(false);
    }

    /// <summary>
    /// start count down flag on side
    /// </summary>
    public void startCountDown()
    {
        // The configured time is turned into a tick count at 0.032 seconds per FixedUpdate,
        // truncated. Example: 3.2 gives 100 ticks.
        var cooldownConfig = BattleConstant.getFloat("Infantry ATK Turn Time");
        this.cooldown = (int)(cooldownConfig / 0.032f);
        this.currentCoolDown = cooldown;
        this.time.value = 1;
        this.isStart = true;
        this.gameObject.SetActive(true);
    }
    /// <summary>
    /// support time won bonus dame
    /// </summary>
    private void FixedUpdate()
    {
        if (isStart)
        {
            // One tick per physics step, so the bar runs in fixed time and ignores frame rate.
            currentCoolDown--;
            time.value = currentCoolDown / cooldown;
            // The bar also hides once the battle ends or the player retreats.
            if (time.value <= 0 || controller.battleStep == BattleStep.End || controller.battleStep == BattleStep.Retreat)
            {
                isStart = false;
                this.gameObject.SetActive(false);
            }
        }
    }
    /// <summary>
    ///support time kill enemy flag on side
    /// </summary>
    public void stopCountDown()
    {
        this.isStart = false;
        this.gameObject.SetActive(false);
    }
}
