/*
 * Drives whole game runs through the settings dialog and its branches: language choice with a
 * restart into the splash, music and sound toggles, the hidden build-info taps, account
 * connecting, reset, device linking, hidden hack and merge tools, the admin payment view, the HQ
 * upgrade notice with the rune tutorial, and invitation codes. Each test opens a GameRun in a
 * using block, logs in, clicks through object paths, scripts server answers with run.answer or
 * run.server.Push, and checks requests, saved preferences and dialog state. The helpers below find
 * the live object of a type and wait for notices in the notify queue.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Sfs2X.Entities.Data;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class SettingsTests {
	/// <summary>
	/// Fetched through getIns on each read, so it follows whichever overlay is current.
	/// </summary>
	static Transform overlay {
		get { return OverlayCanvasController.getIns().transform; }
	}

	/// <summary>
	/// Clicks the object at path under root, or root itself when path is empty, after asserting
	/// that it exists and is active in the hierarchy, then runs one frame so the click's effects
	/// land before the next assertion.
	/// </summary>
	static void click(GameRun run, Component root, string path) {
		Transform t = path == "" ? root.transform : root.transform.Find(path);
		Assert.True(t != null && t.gameObject.activeInHierarchy, "no active object at " + path);
		PointerInput.Click(t.gameObject);
		run.frames(1);
	}

	/// <summary>
	/// Returns the SettingDialog found after the HUD click, or null if none opened.
	/// </summary>
	static SettingDialog openSettings(GameRun run) {
		run.click("HomeSceneHUD/HUD/SettingButton");
		return find<SettingDialog>();
	}

	/// <summary>
	/// Object is UnityEngine.Object here, since System is not imported; FindObjectOfType returns
	/// one active instance or null.
	/// </summary>
	static T find<T>() where T : Object {
		return Object.FindObjectOfType<T>();
	}


	/// <summary>
	/// Passes whether the notice is already in the toast or still queued, so frame timing does not
	/// matter.
	/// </summary>
	static void until(GameRun run, string notice) {
		run.until(() => {
			NotifyController n = NotifyController.getIns();
			return (n.current != null && n.current.text == notice) || n.messages.Any(m => m.text == notice);
		});
	}

	static ISFSObject obj(string json) {
		return SFSObject.NewFromJsonData(json);
	}

	[Fact]
	public void theLanguagePickedInTheSettingsIsSavedAndTheSplashComesBackInIt() {
		using (GameRun run = new GameRun()) {
			run.login();
			SettingDialog settings = openSettings(run);
			Assert.Equal("English", settings.languageButtonText.text);

			click(run, settings, "LanguageButton");
			LanguageDialog languages = find<LanguageDialog>();
			// One row is built for each entry in SettingDialog.languages, and each row's label is
			// in that language's own script.
			Assert.Equal(SettingDialog.languages.Count, languages.content.childCount);
			Assert.Equal("Русский", languages.content.Find("Russian/Text").GetComponent<Text>().text);
			click(run, languages, "List/Russian");
			TwoButtonDialog confirm = find<TwoButtonDialog>();
			Assert.Equal("Change Language", confirm.title.text);
			// Confirming saves the choice at once and restarts into the splash scene, whose tip is
			// checked for Cyrillic letters two frames later.
			click(run, confirm, "OkButton");

			Assert.Equal(SystemLanguage.Russian, PreferenceManager.getLanguage());
			run.until(() => SceneManager.GetActiveScene().name == "SplashScene");
			run.frames(2);
			Assert.Matches(new Regex(@"\p{IsCyrillic}"), GameObject.Find("SplashScene/Overlay/Tip").GetComponent<Text>().text);
		}
	}

	[Fact]
	public void cancellingTheChangeKeepsTheLanguageAndClosingTheListReopensTheSettings() {
		using (GameRun run = new GameRun()) {
			run.login();
			// The list is opened straight on the overlay, without the settings, yet closing it
			// below still brings the settings up.
			LanguageDialog.static_Show(overlay);
			run.frames(1);
			click(run, find<LanguageDialog>(), "List/French");
			// Cancel closes only the confirm: the list stays open and English remains saved.
			click(run, find<TwoButtonDialog>(), "CancelButton");
			Assert.Equal(SystemLanguage.English, PreferenceManager.getLanguage());
			Assert.Equal("HomeScene", SceneManager.GetActiveScene().name);

			click(run, find<LanguageDialog>(), "CloseButton");
			Assert.True(find<LanguageDialog>() == null);
			Assert.NotNull(find<SettingDialog>());
		}
	}

	[Fact]
	public void theMusicAndSoundTogglesAreSavedAndShown() {
		using (GameRun run = new GameRun()) {
			run.login();
			SettingDialog settings = openSettings(run);
			Assert.Equal("On", settings.toggleMusic.text);
			// One music click saves 0, shows Off and sets the icon to disableColor; two sound
			// clicks come back to 1 and On.
			click(run, settings, "MusicButton");
			Assert.Equal(0, PreferenceManager.getMusicToggle());
			Assert.Equal("Off", settings.toggleMusic.text);
			Assert.Equal(settings.disableColor, settings.musicImg.color);
			click(run, settings, "SoundButton");
			click(run, settings, "SoundButton");
			Assert.Equal(1, PreferenceManager.getSoundToggle());
			Assert.Equal("On", settings.toggleSound.text);
		}
	}

	[Fact]
	public void nineTapsWithinThreeSecondsShowTheBuildInfoAndTheFrameRate() {
		using (GameRun run = new GameRun()) {
			run.login();
			SettingDialog settings = openSettings(run);
			Assert.False(FPSDisplay.Instance.gameObject.activeSelf);
			// Eight taps, a three-second wait, then a ninth: the count restarts after the wait, so
			// neither the bundle dialog nor the FPS display appears.
			for (int i = 0; i < 8; i++) {
				click(run, settings, "BuildInfo");
			}
			run.seconds(3);
			click(run, settings, "BuildInfo");
			Assert.Null(overlay.Find("BundleDialog(Clone)"));
			Assert.False(FPSDisplay.Instance.gameObject.activeSelf);

			// These eight follow the lone tap above, making nine within the window; the bundle
			// dialog opens as the overlay's last child and the FPS display turns on.
			for (int i = 0; i < 8; i++) {
				click(run, settings, "BuildInfo");
			}
			Transform bundle = overlay.GetChild(overlay.childCount - 1);
			// Children 1 and 3 of the bundle dialog hold the version and the connection's current
			// IP.
			Assert.Equal("Version: " + Application.version, bundle.GetChild(1).GetComponent<Text>().text);
			Assert.Equal("IP :" + SmartFoxConnection.getConnection().CurrentIp, bundle.GetChild(3).GetComponent<Text>().text);
			Assert.True(FPSDisplay.Instance.gameObject.activeSelf);
			Assert.EndsWith(" fps)", FPSDisplay.Instance.text.text);
		}
	}

	[Fact]
	public void theConnectAnswersShowTheirNoticeTheTypedConfirmationOrSaveTheLink() {
		using (GameRun run = new GameRun()) {
			run.login();
			SettingDialog settings = openSettings(run);

			// On a phone the sign-in stand-in answers not signed in: nothing is sent.
			Application.platform = RuntimePlatform.IPhonePlayer;
			try {
				click(run, settings, "ConnectButton");
			} finally {
				Application.platform = RuntimePlatform.WindowsPlayer;
			}
			// Only the cannot-connect notice appears; no connect_account request is sent.
			until(run, new CannotConnectAccountNotificationAdapter().getText());
			Assert.Null(run.server.LastRequest("connect_account"));

			// Pushed with no request pending, error_code 1 still raises the sign-in-fail notice.
			run.server.Push("connect_account", obj("{ \"error_code\": 1 }"));
			until(run, new SignInFailIsMapNotifycationAdapter().getText());

			// Signed in on Android: the request carries the platform's id, and the answer saves the link.
			Social.signIn("G123");
			// A null answer is scripted for the next connect_account, before the close and reopen
			// below.
			run.answer("connect_account", null);
			Application.platform = RuntimePlatform.Android;
			try {
				click(run, settings, "ConnectButton");
				// Closed before the answer comes, the settings leave the next connect free.
				click(run, settings, "CloseButton");
				settings = openSettings(run);
				run.answer("connect_account", "{}");
				click(run, settings, "ConnectButton");
				run.frames(2);
			} finally {
				Application.platform = RuntimePlatform.WindowsPlayer;
			}
			// Both connect clicks sent a request; the answer of {} saved the gg type and the
			// platform id and left isSendMapAccount false.
			Assert.Equal(2, run.server.RequestsOf("connect_account").Count);
			ISFSObject request = run.server.LastRequest("connect_account").Params;
			Assert.Equal("gg", request.GetUtfString("type"));
			Assert.Equal("G123", request.GetUtfString("id"));
			Assert.Equal("gg", PreferenceManager.getLoginType());
			Assert.Equal("G123", PreferenceManager.getThirdPartyId());
			Assert.False(RuntimeCenterData.isSendMapAccount);

			// error_code 2 with a nickname and HQ level opens a typed confirmation quoting them as
			// "Oldie (HQ level 7)".
			run.server.Push("connect_account", obj("{ \"error_code\": 2, \"nickname\": \"Oldie\", \"hq_level\": 7 }"));
			run.frames(2);
			InputConfirmDialog confirm = find<InputConfirmDialog>();
			Assert.Contains("Oldie (HQ level 7)", confirm.note.text);
			confirm.input.text = "yes";
			click(run, confirm, "OkButton");
			// Text other than the expected word leaves the dialog open.
			Assert.NotNull(find<InputConfirmDialog>());

			confirm.input.text = "CONFIRM";
			// Accepting with CONFIRM clears the player tag, keeps the gg login type and restarts
			// into the splash scene.
			PointerInput.Click(confirm.transform.Find("OkButton").gameObject);
			Assert.Equal("", PreferenceManager.getPlayerTag());
			Assert.Equal("gg", PreferenceManager.getLoginType());
			run.until(() => SceneManager.GetActiveScene().name == "SplashScene");
		}
	}

	[Fact]
	public void theResetIsBoughtFromTheStoreAndTheUnpaidStoreLeavesTheAccount() {
		using (GameRun run = new GameRun()) {
			run.login();
			SettingDialog settings = openSettings(run);
			click(run, settings, "ResetButton");
			// Reset closes the settings at once; Unity's overloaded == makes the destroyed dialog
			// equal null.
			Assert.True(settings == null);
			InputConfirmDialog confirm = find<InputConfirmDialog>();
			Assert.Equal("Reset Account", confirm.title.text);
			confirm.input.text = "confirm";
			// The lower-case word is accepted; after five frames there is no pay_google request
			// and the player tag reads #H0ST01.
			click(run, confirm, "OkButton");
			run.frames(5);
			Assert.Null(run.server.LastRequest("pay_google"));
			Assert.Equal("#H0ST01", PreferenceManager.getPlayerTag());

			openSettings(run);
			run.frames(1);
			click(run, find<SettingDialog>(), "ResetButton");
			// Cancelling the reset confirm brings the settings back.
			click(run, find<InputConfirmDialog>(), "CancelButton");
			Assert.NotNull(find<SettingDialog>());
		}
	}

	static LinkCodeDialog openLinkDialog(GameRun run) {
		SettingDialog settings = openSettings(run);
		click(run, settings, "LinkButton");
		return find<LinkCodeDialog>();
	}

	[Fact]
	public void aPlayerNotSignedInIsAskedToSignInAndBackReopensTheSettings() {
		using (GameRun run = new GameRun()) {
			run.login();
			LinkCodeDialog dialog = openLinkDialog(run);
			// With no sign-in, the link dialog opens on its info panel with the not-logged-in
			// note; Back destroys it and reopens the settings.
			Assert.True(dialog.infoPanel.gameObject.activeSelf);
			Assert.Equal(new NoteNotLogin().getText(), dialog.infoPanel.title.text);
			click(run, dialog, "BackButton");
			Assert.True(dialog == null);
			Assert.NotNull(find<SettingDialog>());
		}
	}

	[Fact]
	public void aWrongCodeShowsEachErrorsNoticeAndAGoodOneClearsTheDataAndRestarts() {
		using (GameRun run = new GameRun()) {
			run.login();
			// A player signed in with the account the game links to reaches the pages.
			Social.signIn("G123");
			RuntimeCenterData.loginType = "gg";
			PreferenceManager.saveThirdPartyId("G123");
			LinkCodeDialog dialog = openLinkDialog(run);
			click(run, dialog, "ChooseDevicePanel/BotButton");
			// Input of only spaces is not sent, so no link_device request goes out.
			dialog.sendPanel.input.text = "  ";
			click(run, dialog, "SendPanel/SendButton");
			Assert.Null(run.server.LastRequest("link_device"));

			// notices[i] is the one expected for errorCode i + 1, so codes 1 to 5 follow this
			// order.
			string[] notices = { new CannotMapAccountNotificationAdapter().getText(), new TheSameLoginTypeNotificationAdapter().getText(),
				new WrongLinkCodeNotificationAdapter().getText(), new ExpiredLinkCodeNotificationAdapter().getText(), new UnsupportPlatformNotificationAdapter().getText() };
			for (int error = 1; error <= 5; error++) {
				run.answer("link_device", "{ \"errorCode\": " + error + " }");
				dialog.sendPanel.input.text = "BAD" + error;
				click(run, dialog, "SendPanel/SendButton");
				Assert.Equal("BAD" + error, run.server.LastRequest("link_device").Params.GetUtfString("link_device_code"));
				until(run, notices[error - 1]);
				// Each error also puts the invalid-code note on the info panel, and Back returns
				// to a send panel whose button is interactable again.
				Assert.Equal(new NoteCodeInvalidLanguage().getText(), dialog.infoPanel.title.text);
				click(run, dialog, "BackButton");
				Assert.True(dialog.sendPanel.sendButton.interactable);
			}

			run.answer("link_device", "{}");
			dialog.sendPanel.input.text = "GOOD";
			click(run, dialog, "SendPanel/SendButton");
			Assert.Equal(new NoteLinkSuccess().getText(), dialog.infoPanel.title.text);
			// On success the back and close buttons hide, leaving the info panel button, which
			// clears the tag and restarts into the splash.
			Assert.False(dialog.buttonBack.activeSelf);
			Assert.False(dialog.buttonClose.activeSelf);
			PointerInput.Click(dialog.infoPanel.button.gameObject);
			Assert.Equal("", PreferenceManager.getPlayerTag());
			run.until(() => SceneManager.GetActiveScene().name == "SplashScene");
		}
	}

	[Fact]
	public void theOldDeviceShowsTheCodeUntilItExpiresAndAnAccountLinkedAlreadyIsSaid() {
		using (GameRun run = new GameRun()) {
			run.login();
			LinkCodeDialog dialog = openLinkDialog(run);
			dialog.showChooseDevicePanel();
			click(run, dialog, "ChooseDevicePanel/TopButton");
			// errorCode 1 from get_link_device_code shows the account-exists note.
			run.answer("get_link_device_code", "{ \"errorCode\": 1 }");
			click(run, dialog, "ChoosePlatformPanel/BotButton");
			run.frames(1);
			Assert.Equal(new NoteAccountExsitedLanguage().getText(), dialog.infoPanel.title.text);

			dialog.showChoosePlatformPanel();
			// expired_time minus current is 10000; a frame later the countdown is expected to
			// equal formatDateTime(9, false), and the expired note to show after ten more seconds.
			run.answer("get_link_device_code", "{ \"link_device_code\": \"7F3K9Q\", \"current\": 1000000, \"expired_time\": 1010000 }");
			click(run, dialog, "ChoosePlatformPanel/BotButton");
			run.frames(1);
			Assert.True(dialog.showCodePanel.gameObject.activeSelf);
			Assert.Equal("7F3K9Q", dialog.showCodePanel.code.text);
			Assert.Equal(GameUtils.formatDateTime(9, false), dialog.showCodePanel.timeCountDownText.text);

			// A code that has not expired is shown again without asking the server.
			click(run, dialog, "BackButton");
			click(run, dialog, "ChoosePlatformPanel/BotButton");
			// Two requests so far: the one answered with the error and the one that brought the
			// code.
			Assert.Equal(2, run.server.RequestsOf("get_link_device_code").Count);
			Assert.True(dialog.showCodePanel.gameObject.activeSelf);

			run.seconds(10);
			Assert.Equal(new NoteExpiredCode().getText(), dialog.infoPanel.title.text);
		}
	}

	[Fact]
	public void theHiddenToolsSendTheHackCommandAndTheOldUsersLevel() {
		using (GameRun run = new GameRun()) {
			run.login();
			Transform hud = GameObject.Find("HomeSceneHUD/HUD").transform;
			// The hack button is hidden, so its click handler is called directly.
			Assert.False(hud.Find("HackButton").gameObject.activeSelf);
			hud.Find("HackButton").GetComponent<OpenHackGameDialogAction>().onOpenHackGameDialogClicked();
			GameHackDialog hack = find<GameHackDialog>();
			hack.transform.Find("Message").GetComponent<InputField>().text = "add d 500";
			click(run, hack, "SubmitButton");
			Assert.Equal("add d 500", run.server.LastRequest("hack_game").Params.GetUtfString("m"));

			hud.Find("MergeButton").GetComponent<OpenMergeOldUser>().onOpenMergeiOSDialogClicked();
			UserOldMergeDialog merge = find<UserOldMergeDialog>();
			InputField level = merge.transform.Find("Level").GetComponent<InputField>();
			// A level that is not a number sends nothing; "12" is sent as the int lv.
			level.text = "twelve";
			click(run, merge, "SendButton");
			Assert.Null(run.server.LastRequest("merge_old_ios"));
			level.text = "12";
			click(run, merge, "SendButton");
			Assert.Equal(12, run.server.LastRequest("merge_old_ios").Params.GetInt("lv"));
		}
	}

	static TopPlayerItem firstTopPlayer(GameRun run) {
		// Scripts one top-50 row for player #A, opens the top-player table and returns its first
		// built cell.
		run.answer("get_user_data", "{ \"request_id\": \"top50\", \"arr\": [ { \"u\": \"#A\", \"n\": \"Ann\", \"vp\": 400 } ] }");
		run.click("HomeSceneHUD/HUD/TopPlayerButton");
		run.frames(2);
		return (TopPlayerItem)find<TopPlayerDialog>().m_tableView.builtCells.First();
	}

	[Fact]
	public void anAdminTapOnATopPlayerShowsThePlayersPaymentsAndAPlayersTapDoesNothing() {
		using (GameRun run = new GameRun()) {
			run.login();
			click(run, firstTopPlayer(run), "");
			Assert.True(find<AdminDialog>() == null);
		}
		using (GameRun run = new GameRun()) {
			// The second run logs in under another login name with a pay history scripted; tapping
			// the same row opens the admin dialog, asks pay_history for #A and lists each product
			// on its own line.
			run.answer("login", "{ \"$FS_NEW_LOGIN_NAME\": \"#100ADMIN02\", \"login_type\": \"quick\", \"gmt\": 1765670400000, \"new_user\": false }");
			run.answer("pay_history", "{ \"arr\": [ { \"p\": \"diamond.100\" }, { \"p\": \"resetaccount\" } ] }");
			run.login();
			click(run, firstTopPlayer(run), "");
			AdminDialog admin = find<AdminDialog>();
			Assert.Equal("#A", admin.tag.text);
			Assert.Equal("#A", run.server.LastRequest("pay_history").Params.GetUtfString("u"));
			Assert.Equal(new[] { "diamond.100", "resetaccount" }, admin.result.text.Split(new[] { '\r', '\n' }, System.StringSplitOptions.RemoveEmptyEntries));
		}
	}

	[Fact]
	public void theHQUpgradeSchedulesItsNoticeAndTheRuneTowerItUnlocksForcesTheFirstRune() {
		using (GameRun run = new GameRun()) {
			// With the army and settings data set before login, the login is expected to post one
			// notification saying the castle reached level 4.
			run.data("army");
			run.data("settings");
			OneSignal.Events.Clear();
			run.login();
			var notice = OneSignal.Events.Last(e => e.Name == "PostNotification").Parameters;
			Assert.Equal(new CastleLanguage().getText() + " has been upgraded to level 4!", notice["contents"]);

			// Waits, with a limit of 5, for building 102, opens its rune menu and checks the
			// tutorial hand: the panel's last child, placed on the first rune, with horizontal
			// scrolling locked.
			run.until(() => HomeSceneController.instance.getById(102) != null, 5);
			run.click("HomeSceneHUD/Buildings/102");
			run.click("OverlayCanvasController/BuildingMenu/RuneButton");
			run.frames(1);
			RuneSummonDialog summon = find<RuneSummonDialog>();
			Transform panel = summon.contentPanel.transform;
			Transform hand = panel.GetChild(panel.childCount - 1);
			Assert.Contains("Hand", hand.name);
			Assert.Equal(summon.contentRune.transform.GetChild(0).position, hand.position);
			Assert.False(summon.scrollRect.horizontal);

			// Tapping that rune sends runeSummon and destroys the hand; reopening the menu finds
			// scrolling free again.
			click(run, summon.contentRune.transform.GetChild(0), "");
			Assert.NotNull(run.server.LastRequest("runeSummon"));
			Assert.True(hand == null);
			run.click("HomeSceneHUD/Buildings/102");
			run.click("OverlayCanvasController/BuildingMenu/RuneButton");
			run.frames(1);
			Assert.True(find<RuneSummonDialog>().scrollRect.horizontal);
		}
	}

	[Fact]
	public void theInvitationShowsTheCodeAndAFriendsCodeIsClaimedOnce() {
		using (GameRun run = new GameRun()) {
			run.login();
			click(run, openSettings(run), "InvitationButton");
			run.frames(1);
			InvitationDialog invitation = find<InvitationDialog>();
			// The dialog shows the player's own code with the claim panel open.
			Assert.Equal("WARRIOR7", invitation.codeText.text);
			Assert.True(invitation.claimPanel.activeSelf);

			run.answer("claim_promotion_reward", "{ \"errorCode\": 2 }");
			// The code is trimmed before sending; errorCode 2 gives the wrong-code notice and
			// keeps the panel, while a reward answer hides it, so a code is claimed once.
			invitation.codeInput.text = " FRIEND1 ";
			click(run, invitation, "ClaimPanel/ClaimButton");
			run.frames(1);
			Assert.Equal("FRIEND1", run.server.LastRequest("claim_promotion_reward").Params.GetUtfString("promotion_code"));
			until(run, new WrongCodeInvitationNotificationAdapter().getText());
			Assert.True(invitation.claimPanel.activeSelf);

			run.answer("claim_promotion_reward", "{ \"d\": 100 }");
			click(run, invitation, "ClaimPanel/ClaimButton");
			run.frames(1);
			Assert.False(invitation.claimPanel.activeSelf);
		}
	}
}
