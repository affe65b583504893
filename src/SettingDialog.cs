/*
 * Fills the settings labels from language adapters and from the stored music, sound and language
 * preferences. Each button handler plays a click sound, then opens another dialog, toggles audio
 * or opens an external page. Account linking asks the platform's social service to authenticate,
 * then sends the social id to the server. The "connect_account" reply, handled through the
 * BaseDialog extension handler, updates the saved login type and third-party id.
 * RuntimeCenterData.isSendMapAccount marks a connect request in flight and is cleared by the reply
 * or by OnDestroy. A hidden nine-tap gesture shows build and connection details.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Sfs2X.Entities.Data;

public class SettingDialog : BaseDialog
{

    const string D_SETTING = "Prefabs/Dialogs/SettingDialog/SettingPanel";

    [Header("Sound + Music")]
    public Text toggleMusic;
    public Image musicImg;
    public Text toggleSound;
    public Image soundImg;
    public Color disableColor;
    public Color enableColor;

    [Header("Prefabs")]
    public GameObject BundleDialog;

    [Header("Text")]
    public Text titleText;
    public Text linkAccountText;
    public Text linkButtonText;
    public Text languageText;
    public Text languageButtonText;
    public Text musicText;
    public Text soundText;
    public Text resetAccountText;
    public Text resetButtonText;

    /// <summary>
    /// Filled from a "get_link_device_code" reply.
    /// </summary>
    string code;
    /// <summary>
    /// Set by OnApplicationPause; OpenPage reads it to tell whether the app link took the player
    /// out of the game.
    /// </summary>
    bool leftApp;
    /// <summary>
    /// Counts taps for Touch within the three-second window started by the first tap.
    /// </summary>
    int touch = 0;


    string IOS = "Game Center";
    string Google = "Google Service";

    void Start()
    {
        // Reply handlers are registered only when connected at start.
        if (isConnected)
        {
			addExtensionResponseHandler ();
        }

        layout();
    }

    public void layout()
    {
        showDataLanguage();
        showTitle();
        showDataMusic();
        showDataSound();
        showDataLinkAccount();
        showDataReset();
    }

    void showTitle()
    {
        titleText.text = new SettingLanguage().getText();
    }

    /// <summary>
    /// A stored language outside languages is replaced by English and saved, so the button shows a
    /// language from the list.
    /// </summary>
    void showDataLanguage()
    {
        if (!languages.Contains(RuntimeCenterData.language))
        {
            RuntimeCenterData.language = SystemLanguage.English;
            PreferenceManager.saveLanguage((int)RuntimeCenterData.language);
        }
        languageButtonText.text = TranslateLanguage.getText(RuntimeCenterData.language);
        languageText.text = new LanguagesTextLanguage().getText();
    }

    public void showDataLinkAccount()
    {
        linkAccountText.text = new LinkDeviceTextLanguage().getText();
        linkButtonText.text = new LinkLanguage().getText();
    }

    void showDataMusic()
    {
        musicText.text = new MusicLanguage().getText();
        setBoolMusic();
    }

    void showDataSound()
    {
        soundText.text = new SoundLanguage().getText();
        setBoolSound();
    }

    /// <summary>
    /// A stored toggle of 0 means off and shows the Off text with disableColor; any other value
    /// counts as on. setBoolSound follows the same rule.
    /// </summary>
    void setBoolMusic()
    {
        toggleMusic.text = (PreferenceManager.getMusicToggle() == 0) ? new OffLanguage().getText() : new OnLanguage().getText();
        musicImg.color = (PreferenceManager.getMusicToggle() == 0) ? disableColor : enableColor;
    }

    void setBoolSound()
    {
        toggleSound.text = (PreferenceManager.getSoundToggle() == 0) ? new OffLanguage().getText() : new OnLanguage().getText();
        soundImg.color = (PreferenceManager.getSoundToggle() == 0) ? disableColor : enableColor;
    }

    void showDataReset()
    {
        
    }

	public void clickOn(){
		SoundEffectController.spawn0 (SoundType.Button);
	}

	/// <summary>
	/// The settings dialog closes before the link dialog opens on the overlay canvas.
	/// </summary>
	public void showLinkDevice(){
		clickOn ();
		closeDialog (this.gameObject);
		LinkCodeDialog.static_Show (OverlayCanvasController.getIns ().transform);
	}

	/// <summary>
	/// A stored toggle of 1 mutes and anything else unmutes; setBoolMusic re-reads the preference
	/// afterwards instead of using the branch taken.
	/// </summary>
	public void musicChange(){
		clickOn ();
		if (PreferenceManager.getMusicToggle () == 1){
			SoundEffectController.muteMusic0 (true);
			setBoolMusic ();
		}else{
			SoundEffectController.muteMusic0 (false);
			setBoolMusic ();
		}
	}

	public void soundChange(){
		clickOn ();
		if (PreferenceManager.getSoundToggle () == 1){
			SoundEffectController.muteSound0 (true);
			setBoolSound ();
		}else{
			SoundEffectController.muteSound0 (false);
			setBoolSound ();
		}
	}
	public void showLanguageDialog(){
		clickOn ();
		LanguageDialog.static_Show (OverlayCanvasController.getIns().transform);
		Destroy (this.gameObject);
	}

	public void showResetDialog(){
		clickOn ();
		ConfirmResetAccountDialogAdapter confirm = new ConfirmResetAccountDialogAdapter();
        InputConfirmDialog.static_Show(confirm, OverlayCanvasController.getIns().transform);
		Destroy (this.gameObject);
	}

	/// <summary>
	/// Tries the app link first; OpenPage falls back to the web page if the app did not take over.
	/// </summary>
	public void showFacebookFanPage(){
		clickOn ();
		StartCoroutine (OpenPage ("fb://page/000000000000000", "https://www.facebook.com/ExampleGamePage/"));
	}

	public void showTwitterPage(){
		clickOn ();
		StartCoroutine (OpenPage ("twitter:///user?screen_name=ExampleGamePage", "https://twitter.com/ExampleGamePage"));
	}

	public void showDiscordPage(){
		clickOn ();
		Application.OpenURL ("https://discordapp.com/channels/000000000000000000/000000000000000000");
	}

	public void showInvitationDialog(){
		clickOn ();
		InvitationDialog.show (OverlayCanvasController.getIns ().transform);
	}

    /// <summary>
    /// Clears leftApp, opens the app link and waits one second. If the game paused in that second
    /// the link counts as handled; otherwise the web URL opens. Example: if no pause arrives within
    /// the second, leftApp stays false and the second URL is opened.
    /// </summary>
    IEnumerator OpenPage(string linkFanPage, string page)
    {
        leftApp = false;
		clickOn ();
        Application.OpenURL(linkFanPage);
        yield return new WaitForSeconds(1);
        if (leftApp)
        {
            leftApp = false;
        }
        else
        {
            Debug.LogError("Application.OpenURL:" + page);
            Application.OpenURL(page);
        }
    }

    public void ratingGame()
    {
		clickOn ();
        GameUtils.ratingGame();
    }

    public void showRemoveAds()
    {
		clickOn ();
        RemoveAdsDialog.show(OverlayCanvasController.getIns().transform);
        Destroy(this.gameObject);
    }

    /// <summary>
    /// Any pause notification sets the flag that OpenPage checks after its one-second wait.
    /// </summary>
    void OnApplicationPause()
    {
        leftApp = true;
    }

    /// <summary>
    /// The first tap schedules resetTouch in three seconds, so nine taps must land inside that
    /// window. On the ninth tap the counter resets and BundleDialog is placed beside this dialog,
    /// showing the version, bundle identifier, server IP when connected and the social user id, and
    /// the FPS display is turned on. Child indices 1 to 4 must match the prefab's layout. Example:
    /// eight taps followed by a three-second pause reset the count to 0.
    /// </summary>
    public void Touch()
    {
        if (touch == 0)
        {
            Invoke("resetTouch", 3);
        }
        touch++;
        if (touch >= 9)
        {
            touch = 0;
            GameObject instance = Instantiate(BundleDialog);
            new SetParentJob(instance.transform, gameObject.transform.parent).exe();
            instance.transform.GetChild(1).GetComponent<Text>().text = "Version: " + Application.version;
            instance.transform.GetChild(2).GetComponent<Text>().text = "" + Application.identifier;
			if(isConnected) instance.transform.GetChild(3).GetComponent<Text>().text = "IP :" + SmartFoxConnection.getConnection().CurrentIp;
            instance.transform.GetChild(4).GetComponent<Text>().text = "GameCenter :" + Social.localUser.id;
            FPSDisplay.Instance.gameObject.SetActive(true);
        }
    }

    void resetTouch()
    {
        touch = 0;
    }

    /// <summary>
    /// Clears the in-flight flag when the dialog goes away with a connection, so connectAccount in
    /// a later dialog is not stuck on the wait notice.
    /// </summary>
    protected override void OnDestroy()
    {
        base.OnDestroy();
        if (sfs != null)
        {
            RuntimeCenterData.isSendMapAccount = false;
        }
    }

    /// <summary>
    /// Error 1 and error 2 on "connect_account" show notices, and other error codes show nothing.
    /// Success stores the returned login type and the current social id and refreshes the link
    /// labels. In every case the in-flight flag is cleared.
    /// </summary>
    protected override void handleExtensionResponse(string cmd, ISFSObject data)
    {
        if (cmd.Equals("connect_account"))
        {
            if (data.ContainsKey("error_code")) // error
            {
                if (data.GetInt("error_code") == 1) // id ggsv/gc has map a user
                {
                    new SignInFailIsMapNotifycationAdapter().show();
                }
                else if (data.GetInt("error_code") == 2)  // same login type
                {
                    string nickname = data.GetUtfString("nickname");
                    int lv = data.GetInt("hq_level");
                    PlayWithGameServiceDialogAdapter confirm = new PlayWithGameServiceDialogAdapter(nickname, lv);
                    InputConfirmDialog.static_Show(confirm, OverlayCanvasController.getIns().transform);
                }
            }
            else
            {
                RuntimeCenterData.loginType = data.GetUtfString("type");
                new SignInSuccesNotifycationAdapter().show();
                PreferenceManager.saveLoginType(RuntimeCenterData.loginType);
				PreferenceManager.saveThirdPartyId (Social.localUser.id);
                showDataLinkAccount();
            }
            RuntimeCenterData.isSendMapAccount = false;
        }
        else if (cmd == "get_link_device_code")
        {
            code = data.GetUtfString("link_device_code");
            linkAccountText.gameObject.SetActive(true);
        }
    }

    public void sendMail()
    {
		new SupportMailJob (true);
    }

    public void connectAccount()
    {
        // This flag is set before the request goes out while replies can reach this dialog, and is
        // cleared in handleExtensionResponse or when the dialog is destroyed, so a second tap while
        // a request is pending only shows a wait notice.
        if (RuntimeCenterData.isSendMapAccount)
        {
            new WaitingASecondNotifycationAdapter().show();
            return;
        }
        // Other platforms do nothing.
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            connectIOS();
        }
        else if (Application.platform == RuntimePlatform.Android)
        {
            connectGoogle();
        }
    }

    /// <summary>
    /// Checks Play Services first. If the user is not yet signed in, sign-in runs first and the
    /// request goes out only when it succeeds.
    /// </summary>
    void connectGoogle()
    {
        if (IsPlayServicesAvailable())
        {
            if (Social.localUser.authenticated)
            {
                // The flag is raised only when sfs exists, matching the condition under which
                // OnDestroy clears it.
                RuntimeCenterData.isSendMapAccount = sfs != null;
                GlobalService.connectAccount("gg", Social.localUser.id);
            }
            else
            {
                Social.localUser.Authenticate((bool success) => { 
                    if (success)
                    {
                        RuntimeCenterData.isSendMapAccount = sfs != null;
                        GlobalService.connectAccount("gg", Social.localUser.id);
                    }
                    else
                    {
                        // A failed sign-in here shows a plain warning message, while unavailable
                        // Play Services use the notification adapter below.
                        NotifyController.addMessage("Cannot Connect Account", NotifyController.NotifyType.warning);
                    }
                    return;
                });
            }
        }
        else
        {
            new CannotConnectAccountNotificationAdapter().show();
        }
    }

    /// <summary>
    /// Follows the same flow as connectGoogle, with type "gc" and no Play Services check.
    /// </summary>
    void connectIOS()
    {
        if (Social.localUser.authenticated)
        {
            RuntimeCenterData.isSendMapAccount = sfs != null;
            GlobalService.connectAccount("gc", Social.localUser.id);
        }
        else
        {
            Social.localUser.Authenticate((bool success) => { 
                if (success) {
                    RuntimeCenterData.isSendMapAccount = sfs != null;
						GlobalService.connectAccount("gc", Social.localUser.id);
                } else {
                    new CannotConnectAccountNotificationAdapter ().show();
                }
            });
        }
    }

    /// <summary>
    /// Asks Android's GoogleApiAvailability through JNI, using the current Unity activity as
    /// context; a result of 0 (ConnectionResult.SUCCESS) means available. connectAccount reaches
    /// this only on Android.
    /// </summary>
    public bool IsPlayServicesAvailable()
    {
        AndroidJavaClass googleApiClass = new AndroidJavaClass("com.google.android.gms.common.GoogleApiAvailability");
        AndroidJavaObject googleApiInstance = googleApiClass.CallStatic<AndroidJavaObject>("getInstance");
        AndroidJavaClass playerClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject context = playerClass.GetStatic<AndroidJavaObject>("currentActivity");
        return googleApiInstance.Call<int>("isGooglePlayServicesAvailable", context) == 0;
    }

    /// <summary>
    /// Loads the settings prefab from Resources and parents it under parent.
    /// </summary>
    public static SettingDialog static_Show(Transform parent)
    {
        GameObject dialogPrefab = Resources.Load<GameObject>(D_SETTING);
        var dialog = Instantiate(dialogPrefab);
        new SetParentJob(dialog.transform, parent).exe();
        return dialog.GetComponent<SettingDialog>();
    }

    /// <summary>
    /// Lists the languages the settings screen accepts; showDataLanguage falls back to English for
    /// any other value.
    /// </summary>
    public static List<SystemLanguage> languages = new List<SystemLanguage> { SystemLanguage.English, SystemLanguage.ChineseSimplified, SystemLanguage.ChineseTraditional, SystemLanguage.French, SystemLanguage.German, SystemLanguage.Indonesian, SystemLanguage.Italian, SystemLanguage.Japanese, SystemLanguage.Korean, SystemLanguage.Russian, SystemLanguage.Vietnamese, SystemLanguage.Spanish
    };

}
