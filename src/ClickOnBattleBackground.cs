using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// 
/// khi user đang chọn unit thì nếu click emptyspace sẽ hiện panel troop
/// 
/// 
/// </summary>
public class ClickOnBattleBackground : MonoBehaviour, IPointerClickHandler
{

    public BattleTurnController battleController;

    // Use this for initialization
    void Start()
    {
        if (this.battleController == null)
        {
            this.battleController = FindObjectOfType<BattleTurnController>();
            if (this.battleController == null)
            {
                Debug.LogError("ClickOnBattleBackground - this.battleController == null");
            }
        }
    }

    /// <summary>
    /// Clicking empty background clears the selection, restores the power slider, and hides the
    /// unit menu.
    /// </summary>
    public void OnPointerClick(PointerEventData eventData)
    {
        this.battleController.userSelectUnit(null, string.Empty);
        battleController.battleScoutController.turnOnPowerSlider(true);
        UnitMenuController.getIns().show(false);
    }
}
