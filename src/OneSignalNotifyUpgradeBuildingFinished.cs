/// <summary>
/// The local notice that a building's upgrade is done, due when its build time has passed.
/// </summary>
public class OneSignalNotifyUpgradeBuildingFinished : BaseLanguageAdapter
{
	private string buildingName;
	private int level;
	private long buildTime;

	public OneSignalNotifyUpgradeBuildingFinished (string buildingName, int level, long buildTime)
	{
		this.buildingName = buildingName;
		this.level = level;
		this.buildTime = buildTime;
	}

	protected override string getEnglishText ()
	{
		return string.Format ("{0} has been upgraded to level {1}!", buildingName, level);
	}

	public void doPush ()
	{
		OneSignalController.Instance.postLocalNotification (getText (), buildTime);
	}
}
