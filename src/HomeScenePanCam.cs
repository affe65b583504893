/*
 * Home-scene pan on one horizontal axis, with y pinned to the bottom bound. On each move, a middle
 * parallax camera eases 10% of the way toward the main camera's x.
 */
using UnityEngine;

public class HomeScenePanCam : PanCamera
{
    public HomeScenePanCam()
    {
    }

    Vector3 posMidCam;

    override public void init()
    {
        this.freezeBottom = true;
        totalAxis = 1;
        setHBound();
        setVBound();
        this.panSpeed = 1;
    }
    override public void setParalaxPosition()
    {
        MidCamHomeScene.getIns().isDrag = true;
        posMidCam = MidCamHomeScene.pos;
        posMidCam.x += (MainCamera.position.x - posMidCam.x) * 0.1f;
        posMidCam.y = boundBottom;
        MidCamHomeScene.pos = posMidCam;
    }

    /// <summary>
    /// Clearing isDrag stops MidCamHomeScene's LateUpdate follow once the coasting ends.
    /// </summary>
    override public void stopParalaxPosition()
    {
        MidCamHomeScene.getIns().isDrag = false;
    }
}
