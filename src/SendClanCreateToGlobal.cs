/// <summary>
/// The world chat line that invites players to the clan.
/// </summary>
public class SendClanCreateToGlobal : BaseLanguageAdapter {
	private string clanName;

	public SendClanCreateToGlobal(string clanName) {
		this.clanName = clanName;
	}

	protected override string getEnglishText() {
		return string.Format("Clan {0} is looking for new members. Join us!", clanName);
	}
}
