/*
 * Opens the device mail client with a prefilled support message as soon as a SupportMailJob is
 * constructed. The body lists the OS, game version and language. When a SmartFox user is logged in
 * and showUserInfo is true, it adds nickname, player tag, level, XP and HQ level; otherwise it
 * adds only the stored player tag. Subject and body are URL-escaped and joined into a mailto link
 * for Application.OpenURL.
 */
using UnityEngine;
using System;
using System.Text;
using Sfs2X;
using Sfs2X.Entities;

public class SupportMailJob {
	private StringBuilder strContent;
	
	private SmartFox sfs;
	
	private User user;

	private bool showUserInfo;
	/// <summary>
	/// The constructor does all the work, so nothing needs to be called afterwards.
	/// </summary>
	public SupportMailJob (bool showUserInfo = true) {
		this.showUserInfo = showUserInfo;
		sendMail ();
	}
	
	#region Private
	private void getDefaultcontent () {
		strContent = new StringBuilder();
		strContent.AppendLine("=====================================================");
		strContent.AppendLine (string.Format("Operating System: {0}", SystemInfo.operatingSystem)); // Operating System
		strContent.AppendLine (string.Format("Version: {0}", Application.version)); // Game version
		strContent.AppendLine (string.Format("Language: {0}", RuntimeCenterData.language)); // Language
		user = SmartFoxConnection.getMe ();
		if (user != null && showUserInfo) {
			strContent.AppendLine (string.Format("User Name: {0}", SmartFoxConnection.nickname)); // User Name
			strContent.AppendLine (string.Format("Player Tag: {0}", SmartFoxConnection.playerTag)); // Player Tag
			strContent.AppendLine (string.Format ("User Level: {0}", UserController.getUserLevel (user).GetInt ("lv"))); // User Level
			strContent.AppendLine (string.Format ("User XP: {0}", UserController.getUserXP (user))); // User XP
			// HQ Level
			int hqLevel = RuntimeCenterData.myBuildingData.GetSFSObject ((11).ToString ()).GetInt ("bl");
			strContent.AppendLine (string.Format ("HQ Level: {0}", hqLevel));
		} else {
			strContent.AppendLine (string.Format("Player Tag: {0}", PreferenceManager.getPlayerTag()));
		}
		strContent.AppendLine (string.Empty);
		strContent.AppendLine("Please send us some screenshots if possible.");
	}
	 
	private void sendMail() {
		string toMail = "feedback@game-support.example";
		string subject = MyEscapeURL (string.Format ("Contact Us [{0}]", PreferenceManager.getPlayerTag()));
		getDefaultcontent();
		string content = MyEscapeURL (strContent.ToString());
		Application.OpenURL("mailto:" + toMail + "?subject=" + subject + "&body=" + content);
	}
	
	private string MyEscapeURL (string url) {
		return WWW.EscapeURL(url).Replace("+","%20");
	}
	#endregion
}
