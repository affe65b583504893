/// <summary>
/// Starts the cloud cover animation and, in its callback, requests a single-arena battle from the
/// server.
/// </summary>
public class BattleSingleArenaButton : RisingMonoBehaviour
{
    public void clickOn()
    {
        CloudCoverController.show0(CloudCoverController.Anims.cover, () =>
        {
            
            SingleArenaController.instance.battleScoutSingleArena();
        });
    }
}
