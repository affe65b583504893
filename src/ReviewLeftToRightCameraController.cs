using UnityEngine;

/// <summary>
/// class camera di chuyển từ left to right để xem chiến trường ở lúc mode tactic
/// </summary>
public class ReviewLeftToRightCameraController : MonoBehaviour
{

    public float leftCameraLimit;
    public float rightCameraLimit;

    [Header("Camera haft width tính theo đơn vị world")]
    public float mainCameraHaftWidthInWorld;


    public bool isInReview;

    static ReviewLeftToRightCameraController ins;
    public Transform myTransform;
    /// <summary>
    /// Awake stores this instance as the static one, so getIns returns whichever instance woke
    /// last, or null before any has woken.
    /// </summary>
    void Awake()
    {
        ins = this;
        this.myTransform = this.transform;
    }

    public static ReviewLeftToRightCameraController getIns()
    {
        return ins;
    }

    /**
    * Cho camera chạy từ left to right vòng màn hình
    **/
    public void run()
    {
        if (BattleTurnController.getIns() != null)
        {
            // Both limits are padded by 5 world units past the battle bounds when a turn
            // controller exists.
            this.leftCameraLimit = BattleTurnController.getIns().leftBound.left - 5;
            this.rightCameraLimit = BattleTurnController.getIns().rightBound.right + 5;
        }
        //khoảng left right camera
        mainCameraHaftWidthInWorld = WorldUtil.getCameraWorldXWidth(gameObject.GetComponent<Camera>()) / 2;
        // The left limit is then overwritten with the main camera's current x, so the sweep always
        // starts where the camera already is.
        this.leftCameraLimit = Camera.main.transform.position.x;
        // The right limit is pulled in by half the camera width so the camera's right edge, not
        // its centre, stops at the bound.
        rightCameraLimit -= mainCameraHaftWidthInWorld;
        //cho camera chạy từ left qua right.
        isInReview = true;
        this.moveCameraFromLeftToRight();
    }

    public void setCameraToLeftLimit()
    {
        var cameraPosition = this.myTransform.position;
        cameraPosition.x = this.leftCameraLimit;
        this.myTransform.position = cameraPosition;
    }

    //camera chạy từ left to right
    public void moveCameraFromLeftToRight()
    {
        setCameraToLeftLimit();
        // iTween calls onCameraMoveToRightComplete by name through SendMessage, so renaming that
        // method silently breaks the chain.
        iTween.MoveTo(this.gameObject, iTween.Hash("x", rightCameraLimit, "speed", 17f, "oncomplete", "onCameraMoveToRightComplete", "easetype", iTween.EaseType.linear));
    }

    //sau khi chạy from left to right
    public void onCameraMoveToRightComplete()
    {
        this.moveCameraToCenter();
    }

    /**
    * Cho camera chạy từ right về center.
    **/
    public void moveCameraToCenter()
    {
        // Centre is world x = 0; the same completion callback as the forced return ends the
        // review.
        iTween.MoveTo(this.gameObject,
                      iTween.Hash("x", 0, "speed", 17f,
                                  "oncomplete", "onMoveToCenterComplete",
                                  "easetype", iTween.EaseType.linear));
    }
    /// <summary>
    /// Reached from both the normal sweep and a cancel, so the tactics info is shown once either
    /// way.
    /// </summary>
    public void onMoveToCenterComplete()
    {
        isInReview = false;
        if (BattleTurnController.getIns() != null)
        {
            BattleTurnController.getIns().showTacticsPhaseInfo();
        }
    }


    //khi user click vào hủy chạy trên left to right
    public void cancelReviewMode()
    {
        if (isInReview)
        {
            // The running tween must be stopped first, or its oncomplete would still fire and
            // restart the move to centre.
            iTween.Stop(this.gameObject);
            this.forceMoveCameraToCenter();
        }
        isInReview = false;
    }

    //camera sau khi cancel review mode chạy từ vị trí hiện tại => center.
    public void forceMoveCameraToCenter()
    {
        iTween.MoveTo(this.gameObject,
                      iTween.Hash("x", 0, "speed", 20f,
                                  "oncomplete", "onMoveToCenterComplete",
                                  "easetype", iTween.EaseType.linear));
    }
}
