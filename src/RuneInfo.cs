/*
 * Shows a read-only panel for one rune: its description with the bonus filled in, an extra info
 * line, an enlarged image tinted for elite or fury runes, and a countdown. static_show builds the
 * panel and calls setData. setData reads the rune's data and its catalog row, looked up in
 * RUNE_LIST by type, and hands the countdown to Update.
 */
using UnityEngine;
using UnityEngine.UI;

public class RuneInfo : BaseDialog {

	public const string D_RUNEINFO = "Prefabs/Dialogs/ReclaimRuneDialog/RuneInfoPanel";

	public Text textTitle;
	public GameObject go_RuneImage;

	[Header ("Panel Right")]
	public Text text_Right;
	public Text text_time;
	public GameObject go_BottomText;

	private RisingTimer timer;

	public void clickOn(GameObject go) {
		SoundEffectController.spawn0(SoundType.Button2);
		if ("CloseButton".Equals(go.name)) {
			closeDialog(this.gameObject);
		}
	}

	public void setData(RuneUI rune) {
		textTitle.text = new TitleRuneInfo().getText();

		float percent = rune.runeData.GetFloat(GameDefine.Rune.R_PERCENT_FLOAT);
		int percentConvert = Mathf.FloorToInt(percent * 100);
		int runeType = rune.runeData.GetInt(GameDefine.Rune.R_TYPE_INT);
		Sfs2X.Entities.Data.ISFSObject runeJson = RuntimeCenterData.RUNE_LIST.GetSFSObject(string.Empty + runeType);
		BaseLanguageAdapter runeLAdapter = RuneDesResolver.resolve(runeType);
		if (runeLAdapter != null) {
			// Elite and fury catalog rows get the raw float, while other runes get the floored
			// whole percent. For example, a percent of 0.25 prints as 0.25 for an elite rune and
			// as 25 otherwise.
			if(runeJson.ContainsKey("fury") || runeJson.ContainsKey("elite")) {
				text_Right.text = string.Format(runeLAdapter.getText(), percent);
			} else {
				text_Right.text = string.Format(runeLAdapter.getText(), percentConvert);
			}
		}

		BaseLanguageAdapter runeInfo = RuneInfoResolver.resolve(runeType);
		if (runeInfo!=null) {
			go_BottomText.GetComponent<Text>().text = runeInfo.getText();
		}

		setAnim4Image(rune.runeData, runeJson);


		// With no timer the text shows Expire at once. Otherwise the rune's own timer object is
		// kept and advanced by Update every frame.
		if (rune.timer == null) {
			text_time.text = "Expire";
		} else {
			timer = rune.timer;
		}
	}

	void Update() {
		if (timer != null) {
			timer.updateMe();
			// Once the timer finishes it is dropped, so later frames skip this block and the
			// Expire text stays.
			if (timer.isFinished) {
				text_time.text = "Expire";
				timer = null;
			} else {
				text_time.text = "Remain Time : " + GameUtils.formatDateTime(timer.remainTimeInSecond);
			}	
		}
	}

	public void setAnim4Image(Sfs2X.Entities.Data.ISFSObject runeO, Sfs2X.Entities.Data.ISFSObject jsonO) {
		int lvGem = runeO.GetInt(GameDefine.Rune.R_GEM_INT) ;
		string shape = jsonO.GetUtfString("shape");
		string color = jsonO.GetUtfString("color");
		// Only the last two digits of the gem level choose the sprite. A gem level of 203 gives a
		// name ending in -Lv3.
		string imageName = shape + "-" + color + "-Lv" + lvGem % 100;

		string path = "Prefabs/Buildings/Rune/UI_Rune";
		GameObject rune = ResourceManager.createGameObject(path);
		new SetParentJob(rune.transform, go_RuneImage.transform).exe();
		rune.transform.localScale = Vector3.one * 3f;
		rune.transform.localPosition = Vector3.zero;
		RectTransform rectTransform = rune.transform.GetComponent<RectTransform>();
		rectTransform.pivot = new Vector2(0.5f, 0.5f);
		rune.transform.Find ("Rune").GetComponent<Image>().sprite = AtlasController.instance.runeAtlas.getSpriteByName(imageName);

		// Elite is checked first, so a row that has both keys gets the elite tint.
		if (jsonO.ContainsKey("elite")) {
			rune.transform.Find ("Rune").GetComponent<Image>().color = new Color32 (55, 255, 207, 255);
		} 
		else if (jsonO.ContainsKey("fury")) {
			rune.transform.Find ("Rune").GetComponent<Image>().color = new Color32 (255, 135, 135, 255);
		}
	}	

	public static void static_show(RuneUI rune, Transform parent) {
		GameObject objPrefab = Resources.Load<GameObject>(D_RUNEINFO);
		GameObject obj = Instantiate(objPrefab);
		new SetParentJob(obj.transform, parent).exe();

		RuneInfo dialog = obj.GetComponent<RuneInfo>();
		dialog.setData(rune);
	}
}
