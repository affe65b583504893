/// <summary>
/// ClanKickMemberTask sends this text to the clan chat, so everyone in the clan reads who was kicked
/// and by whom.
/// </summary>
public class ClanKickedNotificationAdapter : BaseNotificationAdapter {
	private string memberName;
	private string kickerName;

	public ClanKickedNotificationAdapter(string memberName, string kickerName) {
		this.memberName = memberName;
		this.kickerName = kickerName;
	}

	protected override string getEnglishText() {
		return string.Format("{0} was kicked out of the clan by {1}", memberName, kickerName);
	}
}
