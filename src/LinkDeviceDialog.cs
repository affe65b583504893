/*
 * Hosts the link-device dialog, in which one LinkCodeDialog swaps among five child panels. Each
 * panel is a LinkCodePanelItem with show, hide and back hooks. Every show method hides all panels,
 * records the new one in currentPanel and shows it, and the Back button forwards to currentPanel.
 * The dialog publishes itself in a static instance when enabled, so LinkDeviceController can reach
 * it from a server reply.
 */
using UnityEngine;
using UnityEngine.UI;
using Sfs2X.Entities.Data;
using System;
using Facebook.Unity;

/// <summary>
/// Base for the dialog's child panels; dialog must be assigned so a panel can switch to its
/// siblings.
/// </summary>
public abstract class LinkCodePanelItem : MonoBehaviour
{
	public LinkCodeDialog dialog;

	public virtual void show ()
	{
	}

	public virtual void hide ()
	{
	}

	public virtual void back ()
	{
	}
}

public class LinkCodeDialog : BaseDialog
{
	private const string D_LINKDEVICE = "Prefabs/Dialogs/SettingDialog/LinkDevicePanel";
	public Text title;
	public GameObject buttonBack;
	public GameObject buttonClose;
	public Image bg;

	[Header ("Panel child")]
	public ShowInfoLinkCodePanel infoPanel;

	public SendLinkCodePanel sendPanel;
	public ShowCodePanel showCodePanel;
	public ChooseTypeDeviceLinkCodePanel chooseDevicePanel;
	public ChoosePlatformLinkCodePanel choosePlatformPanel;

	public static LinkCodeDialog instance { get; private set; }

	void OnEnable ()
	{
		instance = this;
		GameUtils.punchScalePopup (this.gameObject.transform.GetChild (0).gameObject);
	}
	// Use this for initialization
	void Start ()
	{
		
		// The starting panel is picked only when none was set, so a dialog opened by static_Show
		// on the success panel keeps it, since static_Show runs before Start. Quick login or an
		// unauthenticated user gets NotHave3rd, and a social id that differs from the saved
		// third-party id gets NotAvailableAccount.
		if (currentPanel == null) {
			if (RuntimeCenterData.loginType == "quick" || !(Social.localUser.authenticated)) {
				showInfoPanel (InfoLinkCodeState.NotHave3rd);
			} else if (!((Social.localUser).id.Equals (PreferenceManager.getThirdPartyId ()))) {
				showInfoPanel (InfoLinkCodeState.NotAvailableAccount);
			} else {
				showChooseDevicePanel ();
			}
		}
		setLanguage ();
	}

	public LinkCodePanelItem currentPanel;

	public void setLanguage ()
	{
		title.text = new LinkDeviceTextLanguage ().getText ();
	}

	public void Back ()
	{
		currentPanel.back ();
	}

	public void closeDialog ()
	{
		Destroy (this.gameObject);
	}

	/// <summary>
	/// The state is applied before isShowBackButton is read, because that getter depends on it.
	/// </summary>
	public void showInfoPanel (InfoLinkCodeState state)
	{
		hideAll ();
		currentPanel = infoPanel;
		infoPanel.setStateBe4Show (state);
		setButtonBack (infoPanel.isShowBackButton);
		this.infoPanel.show ();
		return;
	}

	public void hideAll ()
	{
		infoPanel.hide ();
		sendPanel.hide ();
		showCodePanel.hide ();
		chooseDevicePanel.hide ();
		choosePlatformPanel.hide ();
	}

	public void showGetCodePanel ()
	{
		setButtonBack (true);
		hideAll ();
		currentPanel = showCodePanel;
		showCodePanel.show ();
	}

	public void showSendCodePanel ()
	{
		setButtonBack (true);
		hideAll ();
		currentPanel = sendPanel;
		sendPanel.show ();
	}

	public void showChooseDevicePanel ()
	{
		setButtonBack (true);
		hideAll ();
		currentPanel = chooseDevicePanel;
		chooseDevicePanel.show ();
	}

	public void showChoosePlatformPanel ()
	{
		setButtonBack (true);
		hideAll ();
		currentPanel = choosePlatformPanel;
		choosePlatformPanel.show ();
	}

	public void setButtonBack (bool show)
	{
		buttonBack.SetActive (show);
	}

	public void removeAllRayCast ()
	{
		setButtonBack (false);
		buttonClose.SetActive (false);
		bg.raycastTarget = false;
	}

	/// <summary>
	/// Loads the prefab from Resources, parents it under parent, and optionally jumps straight to
	/// the success panel.
	/// </summary>
	public static LinkCodeDialog static_Show (Transform parent, bool isLinkSuccess = false)
	{
		GameObject dialogPrefab = Resources.Load<GameObject> (D_LINKDEVICE);
		var dialog = Instantiate (dialogPrefab);
		new SetParentJob (dialog.transform, parent).exe ();
		var linkDevice = dialog.GetComponent<LinkCodeDialog> ();
		if (isLinkSuccess) {
			linkDevice.showInfoPanel (InfoLinkCodeState.LinkSuccess);
		}
		return linkDevice;
	}
}
