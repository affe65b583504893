/*
 * Picks the camera that follows a unit on a given side. This is the battle main camera while it is
 * active and enabled; otherwise it is the left camera for the left side and the right camera for
 * any other side.
 */
using UnityEngine;

public class GetActiveCameraFollowUnitJob
{

    static GetActiveCameraFollowUnitJob ins;

    public GetActiveCameraFollowUnitJob()
    {
    }

    public static GetActiveCameraFollowUnitJob instance
    {
        get
        {
            if (ins == null)
            {
                ins = new GetActiveCameraFollowUnitJob();
            }
            return ins;
        }
    }

    public Camera getCamera(UnitSide unitside)
    {
        // Any side other than Left, not just Right, falls through to the right camera when the
        // main camera is off.
        if (unitside == UnitSide.Left)
        {
            if (BattleCameraController.getIns().mainCamera.isActiveAndEnabled)
            {
                return BattleCameraController.getIns().mainCamera;
            }
            else
            {
                return BattleCameraController.getIns().leftCamera;
            }
        }
        else
        {
            if (BattleCameraController.getIns().mainCamera.isActiveAndEnabled)
            {
                return BattleCameraController.getIns().mainCamera;
            }
            else
            {
                return BattleCameraController.getIns().rightCamera;
            }
        }
    }
}
