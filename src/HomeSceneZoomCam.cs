/*
 * Home-scene zoom: pins the camera to the bottom bound and copies each zoom to the middle parallax
 * camera's size. It also nudges that camera toward the main camera the same way the pan does.
 */
using UnityEngine;

public class HomeSceneZoomCam : ZoomCamera
{
    public HomeSceneZoomCam()
    {
    }

    Vector3 posMidCam;

    override public void init()
    {
        freezeBottom = true;
        this.ZoomSpeedMouse = 4.0f;
        this.ZoomSpeedTouch = 0.02f;
    }

    public override void ZoomParalaxSize()
    {
        MidCamHomeScene.getIns().myCam.orthographicSize = Camera.main.orthographicSize;
    }
    override public void setParalaxPosition()
    {
        // isDrag is left on here; the pan's stopParalaxPosition clears it.
        MidCamHomeScene.getIns().isDrag = true;
        posMidCam = MidCamHomeScene.pos;
        posMidCam.x += (MainCamera.position.x - posMidCam.x) * 0.1f;
        posMidCam.y = boundBottom;
        MidCamHomeScene.pos = posMidCam;
    }
}
