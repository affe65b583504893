/// <summary>
/// An empty name gives just "Welcome!".
/// </summary>
public class WelcomeNotifycationAdapter : BaseNotificationAdapter {
	private string name;

	public WelcomeNotifycationAdapter(string name) {
		this.name = name;
	}

	protected override string getEnglishText() {
		return string.IsNullOrEmpty(name) ? "Welcome!" : string.Format("Welcome, {0}!", name);
	}
}
