using UnityEngine;

/// <summary>
/// The game-service account the player signed in with already has a village. Confirming drops
/// this device's data and restarts, so the splash logs in with the game service and loads it.
/// </summary>
public class PlayWithGameServiceDialogAdapter : BaseTwoButtonDialogAdapter
{
	private string nickname;
	private int level;

	public PlayWithGameServiceDialogAdapter (string nickname, int level)
	{
		this.nickname = nickname;
		this.level = level;
	}

	private bool isGameCenter {
		get { return Application.platform == RuntimePlatform.IPhonePlayer; }
	}

	public override string getTitle ()
	{
		return new LoginLanguage ().getText ();
	}

	public override string getNote ()
	{
		return string.Format ("Your {0} account already has the village {1} (HQ level {2}).\nType \"{3}\" to play it on this device.", isGameCenter ? "Game Center" : "Google", nickname, level, InputConfirmDialog.confirmWord);
	}

	public override string getOkButton ()
	{
		return new ConfirmLanguage ().getText ();
	}

	public override string getCancelButton ()
	{
		return new CancelLanguage ().getText ();
	}

	public override void onOkButton ()
	{
		PreferenceManager.clearOldUserData ();
		PreferenceManager.saveLoginType (isGameCenter ? "gc" : "gg");
		PreferenceManager.saveThirdPartyId (Social.localUser.id);
		SmartFoxConnection.disconnect ();
	}
}
