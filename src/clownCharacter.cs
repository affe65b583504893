/*
 * A character that walks across the screen and grants a reward after enough taps. On enable it
 * plays its animation, reads the tap count from remote settings and moves to its start position at
 * x -10. moveCharacterFromLeftToRight tweens it to x 160 over 35 seconds and destroys it on
 * arrival.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class clownCharacter : MonoBehaviour, IPointerClickHandler
{
    public Transform myTransform;
    public Animator anim;
    private int countClick;
    public clownCharacterController controller;

    private void OnEnable()
    {
        this.anim.Play("HumanRobber");
        countClick = UARemoteSettings.getInt("thief_touch_count", 1);
        setPositionToLeftLimit();
    }
    private void OnDisable()
    {
        Destroy(this.gameObject);
    }
    public void moveCharacterFromLeftToRight()
    {
        iTween.MoveTo(this.gameObject, iTween.Hash("x", 160f, "time", 35,
                                  "oncomplete", "onMoveToRightComplete",
                                  "easetype", iTween.EaseType.linear));
    }

    public void setPositionToLeftLimit()
    {
        var characterPosition = this.myTransform.position;
        characterPosition.x = -10f;
        characterPosition.y = 1.1f;
        this.myTransform.position = characterPosition;
    }
    public void onMoveToRightComplete()
    {
        Destroy(this.gameObject);
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        anim.Play("PunchRobber");
        SoundEffectController.spawn0(SoundType.RangerDie2);
        // The reward is requested only when the count reaches exactly zero, so taps after that
        // request nothing more.
        countClick--;
        if (countClick == 0) {
            if (controller != null)
            {
                controller.getRewardFromClownCharacter();
            }
        }
    }
}
