/*
 * One entry in the tower selection dialog. setData shows a tower type's name, level and model and
 * wires its buttons. Choosing swaps the dialog's building for this one through HomeSceneController
 * and then closes the dialog. The info button opens a TowerInfoDialog and snapshots the unit's
 * rune ids. Going back, or destroying this item, sends listRuneId through
 * GlobalService.runeUnitAdd when it differs from that snapshot.
 */
using System;
using Sfs2X.Entities.Data;
using UnityEngine;
using UnityEngine.UI;

public class TowerItem : MonoBehaviour {

	[Header ("Text")]
	public Text towerName;

	public Text towerLv;
	public Text unlockString;

	[Header ("gate Image")]
	public GameObject TowerImage;

	[Header ("Button")]
	public Button btnChoice;

	public Button btnInfo;
	public RectTransform myTransform;

	[Header ("Prefab")]
	public GameObject prefab_Info;

	public GameObject prefab_Rune;

	public System.Collections.Generic.List<GameObject> prefab_TowerItem;

	[Header ("GateDialog")]
	public TowerDialog towerDialog;

	private int _myType;

	private RuneClass _myRuneClass = RuneClass.Defense;

	public System.Collections.Generic.List<string> listRuneId = new System.Collections.Generic.List<string> ();

	/// <summary>
	/// Copy of listRuneId taken when the info dialog opens.
	/// </summary>
	System.Collections.Generic.List<string> originListRuneIDs = new System.Collections.Generic.List<string> ();

	public void setData (int uType, int uLv, ISFSObject obj, bool isLocked = false) {
		_myType = uType;

		ISFSObject towerObj = RuntimeCenterData.TOWER.GetSFSObject (UnitManager.getID (uType, uLv).ToString ());
		int id = towerObj.GetInt ("id");

		// Integer division keeps the hundreds part, so id 305 gives 3. A category outside the four
		// cases leaves towerName unchanged.
		int towerLastType = id / 100;
		switch (towerLastType) {
			case (int)TOWER_ID.TOWER_CANNON:
				towerName.text = new NameCannonLanguage ().getText ();
				break;

			case (int)TOWER_ID.TOWER_THUNDER:
				towerName.text = new NameThunderLanguage ().getText ();
				break;

			case (int)TOWER_ID.TOWER_BLIZZARD:
				towerName.text = new NameIceLanguage ().getText ();
				break;

			case (int)TOWER_ID.TOWER_FIRE:
				towerName.text = new NameFireTowerLanguage ().getText ();
				break;
		}

		towerLv.text = new LvLanguage ().getText () + uLv;

		// The last digit of the type becomes a zero-based index, so uType 23 picks entry 2. A last
		// digit of 0 gives -1, which is outside the list.
		int prefabIndex = uType % 10 - 1;
		GameObject towerPrefab = Instantiate (prefab_TowerItem[prefabIndex]);

		new SetParentJob (towerPrefab.transform, TowerImage.transform).exe ();

		towerPrefab.transform.localScale = Vector3.one * 1.5f;

		towerPrefab.transform.localPosition = Vector3.zero;
		// Each call adds listeners without removing earlier ones, so running setData twice on one
		// item would fire each handler twice.
		if (isLocked == false) {
			btnChoice.interactable = true;
			btnChoice.onClick.AddListener (() => onBtnChooseTower (obj));
			unlockString.gameObject.SetActive (false);
		} else {
			btnChoice.interactable = false;
			unlockString.gameObject.SetActive (true);
			unlockString.text = BuildingManager.getUnlockText (obj.GetInt ("hq_lv"));
		}

		btnInfo.onClick.AddListener (() => onBtnInfoTower (obj));
	}

	public void onBtnChooseTower (ISFSObject o) {
		SoundEffectController.spawn0 (SoundType.Button, false);
		int newBuildingId = o.GetInt ("bi");
		int currentBuildingId = towerDialog.bId;
		int lv = o.GetInt ("bl");
		// Only a different building triggers the swap; picking the tower already in place just
		// closes the dialog.
		if (currentBuildingId != newBuildingId) {
			HomeSceneController.instance.clientChangeTower (currentBuildingId, newBuildingId, lv);
		}
		towerDialog.closeDialog (towerDialog.gameObject);
	}

	public void onBtnInfoTower (ISFSObject o) {
		SoundEffectController.spawn0 (SoundType.Button, false);
		GameObject towerInfoDialog = Instantiate (prefab_Info);
		new SetParentJob (towerInfoDialog.transform, towerDialog.ParentPanel.transform).exe ();
		towerInfoDialog.transform.localScale = Vector3.one;
		towerInfoDialog.name = "TowerInfoItem";
		towerInfoDialog.transform.localPosition = towerDialog.transform.localPosition;

		towerInfoDialog.GetComponent<TowerInfoDialog> ().btnBack.onClick.AddListener (() => onBtnBack (towerInfoDialog));

		towerDialog.contentTransform.gameObject.SetActive (false);
		towerDialog.ParentPanel.transform.Find ("TitleText").gameObject.SetActive (false);

		prepareListID ();

		TowerInfoDialog towerInfo = towerInfoDialog.GetComponent<TowerInfoDialog> ();
		towerInfo.btnBack.onClick.AddListener (() => onBtnBack (towerInfoDialog));
		// listRuneId is public and is the list that checkSendOrNot compares with the snapshot, so
		// any edits made to it while this dialog is open are what get sent.
		towerInfo.towerItem = this;
		towerInfo.setData (o);
	}

	public void onBtnBack (GameObject go) {
		SoundEffectController.spawn0 (SoundType.Button2, false);
		towerDialog.contentTransform.gameObject.SetActive (true);
		towerDialog.ParentPanel.transform.Find ("TitleText").gameObject.SetActive (true);
		checkSendOrNot ();
		Destroy (go);
	}

	private void prepareListID () {
		listRuneId.Clear ();
		originListRuneIDs.Clear ();
		ISFSArray runeArr;
		runeArr = RuneManager.getRunesByUnit (_myType, _myRuneClass);
		// Both lists receive the same ids in reverse array order, so right after this they compare
		// as equal.
		for (int i = runeArr.Count - 1; i >= 0; i--) {
			var itemData = runeArr.GetSFSObject (i);
			listRuneId.Add (itemData.GetUtfString (GameDefine.Rune.R_UUID_STRING));
			originListRuneIDs.Add (itemData.GetUtfString (GameDefine.Rune.R_UUID_STRING));
		}
	}

	private void checkSendOrNot () {
		// Clearing both lists after sending leaves them equal, so a later call, such as the one
		// from OnDestroy, sends nothing.
		if (checkDifference ()) {
			GlobalService.runeUnitAdd (listRuneId.ToArray (), _myType, (int) _myRuneClass);
			listRuneId.Clear ();
			originListRuneIDs.Clear ();
		}
	}

	/// <summary>
	/// Returns true when the counts differ or when some current id is missing from the snapshot.
	/// Snapshot [a, b] against current [a, c] differs, while [b, a] does not.
	/// </summary>
	private bool checkDifference () {
		if (originListRuneIDs.Count != listRuneId.Count) {
			return true;
		} else {
			return isSame ();
		}
	}

	/// <summary>
	/// Duplicates can hide a change: current [a, a] against snapshot [a, b] has equal counts and
	/// every id is found, so the result is false.
	/// </summary>
	private bool isSame () {
		for (int i = 0; i < listRuneId.Count; i++) {
			if (originListRuneIDs.Contains (listRuneId[i])) {
				continue;
			} else {
				return true;
			}
		}
		return false;
	}

	void OnDestroy () {
		checkSendOrNot ();
	}
}
