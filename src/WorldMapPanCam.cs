/// <summary>
/// World-map pan: pans both x and y at speed 1.
/// </summary>
public class WorldMapPanCam : PanCamera
{
    public WorldMapPanCam()
    {
    }

    override public void init()
    {
        totalAxis = 2;
        panSpeed = 1;
    }
}
