/*
 * Shows a building upgrade dialog whose title, costs, stat rows, unlock icons and building preview
 * all come from a BaseUpgradeDialogAdapter. static_Show instantiates the prefab and hands it the
 * adapter. Unity then calls Awake, which records the instance, and later Start, which fills the UI
 * through setData, so the adapter must be set before the first frame runs. An empty note from the
 * adapter shows the upgrade panel with costs and time, and any other note hides that panel. Button
 * clicks go back to the adapter as an upgrade or instant request, and then the dialog closes.
 */
using UnityEngine;
using UnityEngine.UI;

using System.Collections.Generic;
using System.Collections;

public class BuildingUpgradeDialog : BaseDialog {
    public GameObject go_TitleText;
    public GameObject go_BuildingImage;

    [Header("Panel Right")]
    public List<GameObject> go_RightText;
    [Header("Note Panel")]
    public GameObject go_NoteText;
    public GameObject go_BottomText;
    [Header("Upgrade Panel")]
    public GameObject go_BottomUpgrade;
    public GameObject go_InstantCost;
    public GameObject go_InstantButton;
    public GameObject go_GoldCost;
    public GameObject go_UpgradeButton;
    public GameObject go_UpgradeTime;
    [Header("Upgrade Panel Text")]
    public Text InstantButtonText;
    public Text UpgradeButtonText; 
    public Text go_UnlockText;

    [Header("Unlock Panel")]
    public GameObject go_UnlockPanel;
    /// <summary>
    /// Slots for unlock icons, filled by index, so there must be at least as many entries as
    /// sprites the adapter returns.
    /// </summary>
    public List<GameObject> go_UnlockPanelContent;
    float timeUpgrade;
    int countItemUnlock;

	public BuildingV2 b;

	/// <summary>
	/// Set in Awake to the most recently created dialog; static_Show reads it right after
	/// Instantiate.
	/// </summary>
	public static BuildingUpgradeDialog instance;

	private BaseUpgradeDialogAdapter adapter;

	public BuildingUpgradeDialog()
	{
	}

	private HomeSceneController homeController {
		get {
			return HomeSceneController.instance;
		}
	}

    void Awake() {
        instance = this;
    }

    void Start() {
        setData();
    }

	/// <summary>
	/// Every step reads adapter, so this throws a NullReferenceException if setAdapter was not
	/// called before Start.
	/// </summary>
	void setData (){
		showTitleAndNote();
		showInfo();
		showUnlockItem(adapter.getUnlockSprite());
		showImage();
	}

	private void showTitleAndNote(){
		go_TitleText.GetComponent<Text>().text = adapter.getTitle();

		string noteString = adapter.getNote();
		// The cost getters are called only in this branch, so adapters that cache their costs in
		// getUpgradeCost and getInstantCost have them only when no note blocks the upgrade.
		if (string.IsNullOrEmpty(noteString)) {
			go_BottomText.SetActive(false);
			go_BottomUpgrade.SetActive(true);

			// The parent of go_BottomText is hidden as well, so the whole note panel disappears
			// and not only its text.
			go_BottomText.transform.parent.gameObject.SetActive(false);

			InstantButtonText.text = new TextInstant().getText();
			UpgradeButtonText.text = new TextUpgrade().getText();

			go_InstantCost.GetComponent<Text>().text = adapter.getInstantCost();
			go_GoldCost.GetComponent<Text>().text = adapter.getUpgradeCost();
			go_UpgradeTime.GetComponent<Text>().text = adapter.getTime();
		}else{
			InstantButtonText.text = new TextInstant().getText();
			UpgradeButtonText.text = new TextUpgrade().getText();
			go_NoteText.GetComponent<Text>().text = new TextNoteLanguage().getText();
			go_BottomText.GetComponent<Text>().text = adapter.getNote();

			go_BottomText.SetActive(true);
			go_BottomUpgrade.SetActive(false);

			go_BottomText.transform.parent.gameObject.SetActive(true);
		}
	}

	private void showImage(){
		// The preview prefab is built from adapter.getPath() and placed under go_BuildingImage
		// before it is scaled 3x and centred with a centre pivot.
		GameObject go = ResourceManager.createGameObject(adapter.getPath(), null);
		new SetParentJob (go.transform, go_BuildingImage.transform, false, false).exe();
		go.transform.localScale = Vector3.one * 3;
		go.transform.localPosition = Vector3.zero;
		RectTransform bgTrans = go.transform.GetComponent<RectTransform>();
		bgTrans.pivot = Vector2.one * 0.5f;

		// Zero means no wheat animation. Any other value is the highest stalk number to show, and
		// playAnimWheatField replaces the 3x scale with 1.5x.
		if (adapter.playAnimWheatField() != 0) {
			playAnimWheatField(go);
		}
	}

	private void showInfo(){

		// Each row takes four adapter strings in turn: label, icon, value and extent.
		// getInfoUpgrade0 to 3 fill row 0, 4 to 7 fill row 1, and so on up to 16 to 19 in row 4,
		// and all five rows are switched on.
		putRightText(adapter.getInfoUpgrade0(),adapter.getInfoUpgrade1(),adapter.getInfoUpgrade2(),adapter.getInfoUpgrade3(),0);
		putRightText(adapter.getInfoUpgrade4(),adapter.getInfoUpgrade5(),adapter.getInfoUpgrade6(),adapter.getInfoUpgrade7(),1);
		putRightText(adapter.getInfoUpgrade8(),adapter.getInfoUpgrade9(),adapter.getInfoUpgrade10(),adapter.getInfoUpgrade11(),2);
		putRightText (adapter.getInfoUpgrade12 (), adapter.getInfoUpgrade13 (), adapter.getInfoUpgrade14 (), adapter.getInfoUpgrade15 (), 3);
		putRightText (adapter.getInfoUpgrade16 (), adapter.getInfoUpgrade17 (), adapter.getInfoUpgrade18 (), adapter.getInfoUpgrade19 (), 4);
	}
		
	/// <summary>
	/// Children of "WheatList" must be named with whole numbers, because int.Parse throws on
	/// anything else. A stalk is shown when its number is at most the adapter's value: with 3,
	/// stalks named 1, 2 and 3 play and the rest are hidden. Each shown stalk starts "Idle2" after
	/// a random delay of 0.1 to 1 second.
	/// </summary>
	private void playAnimWheatField(GameObject go){
		go.transform.localScale = Vector3.one * 1.5f;
		Transform tem = go.transform.Find ("WheatList");
		for (int i = 0; i < tem.childCount; i++) {
			Transform nextWheat = tem.GetChild(i);
			if(int.Parse(nextWheat.name) <= adapter.playAnimWheatField())
			{
				nextWheat.GetChild(0).gameObject.SetActive(true);
				StartCoroutine(activeAnimator(nextWheat.GetChild(0).GetComponent<Animator>(), UnityEngine.Random.Range(0.1f,1f),2));
			}
			else
			{
				nextWheat.GetChild(0).gameObject.SetActive(false);
			}
		}
	}

	private void showUnlockItem(Sprite[] items){
		//unlock
		if (items.Length > 0) {
			go_UnlockPanel.SetActive (true);
			go_UnlockText.text = new UnlockText().getText();
			for (int i = 0; i < items.Length; i++) {
				Sprite img = items [i];
				go_UnlockPanelContent [i].SetActive (true);
				go_UnlockPanelContent [i].transform.GetChild (0).GetComponent<Image>().sprite = img;
				countItemUnlock++;
			}
		} else {
			go_UnlockPanel.SetActive (false);
		}

		for (int i = 0; i < items.Length; i++) {
			Sprite img = items [i];
			go_UnlockPanelContent [i].SetActive (true);
			go_UnlockPanelContent [i].transform.GetChild (0).GetComponent<Image>().sprite = img;
			countItemUnlock++;
		}
	}

	/// <summary>
	/// Dispatch is by the clicked object's name, and any name other than the three listed does
	/// nothing. Upgrade and instant requests reach the adapter before the dialog closes.
	/// </summary>
	public void clickOn (GameObject go)
    {
        if ("CloseButton".Equals(go.name))
        {
            SoundEffectController.spawn0(SoundType.Button2, false);
            closeDialog(gameObject);
        }
        else if ("UpgradeButton".Equals(go.name))
        {
            SoundEffectController.spawn0(SoundType.Button, false);
			adapter.onClicked (BaseUpgradeDialogAdapter.Type.Upgrade);
			closeDialog(gameObject);
        }
        else if ("InstantButton".Equals(go.name))
        {
            SoundEffectController.spawn0(SoundType.Button, false);
			adapter.onClicked (BaseUpgradeDialogAdapter.Type.Instant);
			closeDialog(gameObject);
        }
	}

    void putRightText(string Name, string Icon, string value, string extent, int row)
    {
        go_RightText[row].SetActive(true);
        go_RightText[row].transform.Find("Name").GetComponent<Text>().text = Name;
        go_RightText[row].transform.Find("PanelValue/Icon").GetComponent<Text>().text = Icon;
        go_RightText[row].transform.Find("PanelValue/Value").GetComponent<Text>().text = value;
        // The width grows by 15 units per character of value, so "1200" gives 60. An empty extent
        // leaves the Extent text as it was; any other extent is shown with a leading "+".
        go_RightText[row].transform.Find("PanelValue/Value").GetComponent<LayoutElement>().preferredWidth = 15 * ((object)value).ToString().ToCharArray().Length;
        if (extent.Length > 0)
        {
            go_RightText[row].transform.Find("PanelValue/Extent").GetComponent<Text>().text = "+" + extent;
        }
    }


    /// <summary>
    /// Playing the state and then disabling the animator holds it still during the delay. Enabling
    /// it and playing again starts the loop, so stalks with different delays move out of step.
    /// </summary>
    IEnumerator activeAnimator(Animator anim, float delay, int state)
    {
        anim.Play("Idle" + state);
        anim.enabled = false;
        yield return new WaitForSeconds(delay);
        anim.enabled = true;
        anim.Play("Idle" + state);
    }

	public void setAdapter(BaseUpgradeDialogAdapter adapter){
		this.adapter = adapter;

	}

	/// <summary>
	/// For an active prefab, Awake runs inside Instantiate, which makes instance the new dialog
	/// before its upgrade button is handed to the adapter. callbackAfterLoaded therefore runs
	/// before Start, and so before any UI is filled.
	/// </summary>
	public static BuildingUpgradeDialog static_Show(BaseUpgradeDialogAdapter adapter, Transform parent){
		var path = "Prefabs/Dialogs/BuildingUpgradeDialog/BuildingUpgradePanel";
		var obj = Resources.Load<GameObject>(path);
		var gameObject = GameObject.Instantiate(obj);
		new SetParentJob (gameObject.transform, parent, false, false).exe ();
		BuildingUpgradeDialog d = gameObject.GetComponent<BuildingUpgradeDialog>();
		d.setAdapter(adapter);
		adapter.go_UpgradeButton = instance.go_UpgradeButton;
		adapter.callbackAfterLoaded ();
		return d;
	}
}
