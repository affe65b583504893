/// <summary>
/// World-map zoom: orthographic size limited to 2.5–4.7, with mouse speed 1 and touch speed 0.02.
/// </summary>
public class WorldMapZoomCam : ZoomCamera
{
    public WorldMapZoomCam()
    {
    }

	override public void init()
	{
		minZoom = 2.5f;
		maxZoom = 4.7f;
		ZoomSpeedMouse = 1;
		ZoomSpeedTouch = 0.02f;
	}
}
