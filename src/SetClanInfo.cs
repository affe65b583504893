/*
 * Runs the clan form in two modes. create and edit each fill the inputs, set isEdit, then call
 * show. The logo is kept as three part ids: changeLogo keeps them and the three images in step,
 * editLogo passes them to editClanLogo, and submit packs them into one id. submit sends clanEdit
 * or clanCreate through GlobalService. After submit or cancel, an edit returns to myClanInfo and a
 * create returns to normalPanel.
 */
using Sfs2X.Entities.Data;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The form that creates a clan, or lets its leader edit it: name, description, entry type, the
/// level and VP a new member needs, and the logo (chosen in EditClanLogo, which comes back here).
/// </summary>
public class SetClanInfo : MonoBehaviour {
	public MyClanInfo myClanInfo;
	public DefaultClanPanel normalPanel;
	public EditClanLogo editClanLogo;

	public InputField nameInput;
	public InputField descriptionInput;
	public InputField requireLvInput;
	public InputField requireVpInput;
	public Text typeText;
	public Text submitText;

	[Header("Logo")]
	public Image BG;
	public Image FG;
	public Image MD;

	private bool isEdit;
	private int backgroundID = 1;
	private int middleID = 1;
	private int foregroundID = 1;
	/// <summary>
	/// changeType only flips between Open and Collaborative.
	/// </summary>
	private int type = (int)ClanTypeEnum.Open;

	public void create() {
		isEdit = false;
		nameInput.text = string.Empty;
		descriptionInput.text = string.Empty;
		requireLvInput.text = "0";
		requireVpInput.text = "0";
		type = (int)ClanTypeEnum.Open;
		changeLogo(1, 1, 1);
		show();
	}

	public void edit() {
		isEdit = true;
		// When dataClanInfo is null, edit still fills the form from an empty object.
		ISFSObject info = ClanManager.instance.dataClanInfo ?? SFSObject.NewInstance();
		nameInput.text = info.GetUtfString("ns");
		descriptionInput.text = info.GetUtfString("ds");
		requireLvInput.text = info.GetInt("required_lv").ToString();
		requireVpInput.text = info.GetInt("required_vp").ToString();
		type = info.GetInt("ti");
		int logo = info.GetInt("li");
		// The stored logo is one id that ClanManager splits into three part ids. submit reverses
		// this with getLogoID.
		changeLogo(ClanManager.getBackgroundID(logo), ClanManager.getMiddleID(logo), ClanManager.getForegroundID(logo));
		show();
	}

	public void show() {
		typeText.text = ClanManager.getTypeClan(type);
		// The create label is a fixed "Create"; only the edit label comes from a language adapter.
		submitText.text = isEdit ? new EditLanguange().getText() : "Create";
		gameObject.SetActive(true);
	}

	public void hide() {
		gameObject.SetActive(false);
	}

	public void changeLogo(int backgroundId, int middleId, int foregroundId) {
		backgroundID = backgroundId;
		middleID = middleId;
		foregroundID = foregroundId;
		BG.sprite = ClanManager.getLogoBackground(backgroundID);
		MD.sprite = ClanManager.getLogoMiddle(middleID);
		FG.sprite = ClanManager.getLogoForeground(foregroundID);
	}

	public void editLogo() {
		SoundEffectController.spawn0(SoundType.Button, false);
		hide();
		editClanLogo.setData(backgroundID, middleID, foregroundID);
		editClanLogo.show();
	}

	public void changeType() {
		// Any type other than Open, such as one loaded by edit, turns into Open on the first tap.
		type = type == (int)ClanTypeEnum.Open ? (int)ClanTypeEnum.Collaborative : (int)ClanTypeEnum.Open;
		typeText.text = ClanManager.getTypeClan(type);
	}

	/// <summary>
	/// A clan needs a name. A new clan is the player's once its room is joined; an edit comes
	/// back through the clan room's variables.
	/// </summary>
	public void submit() {
		SoundEffectController.spawn0(SoundType.Button, false);
		// A name of only spaces counts as empty, and the form stays open.
		if (string.IsNullOrEmpty(nameInput.text.Trim())) {
			new EmptyClanNameNotificationAdapter().show();
			return;
		}
		int requireLv, requireVp;
		// TryParse leaves 0 when the text is not a number. For example, "abc" or an empty field is
		// sent as 0.
		int.TryParse(requireLvInput.text, out requireLv);
		int.TryParse(requireVpInput.text, out requireVp);
		int logo = ClanManager.getLogoID(backgroundID, middleID, foregroundID);
		hide();
		if (isEdit) {
			// The name is sent trimmed; the description is sent exactly as typed.
			GlobalService.clanEdit(nameInput.text.Trim(), descriptionInput.text, logo, type, requireLv, requireVp);
			myClanInfo.show();
		} else {
			// The state is set before the create request goes out.
			ClanManager.instance.currentPlayerState = ClanPlayerState.CreatingClan;
			GlobalService.clanCreate(nameInput.text.Trim(), descriptionInput.text, logo, type, requireLv, requireVp);
			normalPanel.show();
		}
	}

	public void cancel() {
		SoundEffectController.spawn0(SoundType.Button, false);
		hide();
		if (isEdit) {
			myClanInfo.show();
		} else {
			normalPanel.show();
		}
	}
}
