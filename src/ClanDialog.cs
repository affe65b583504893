using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The clan dialog: the My Clan, Find Clan and Top Clan tabs, and the panel of another clan's
/// info. clickTab takes the panel of the tab.
/// </summary>
public class ClanDialog : BaseDialog, OnChangeTop {
	public enum tabs {
		MyClan,
		SearchClan,
		TopClan
	}

	private const string PREFAB_PATH = "Prefabs/Dialogs/ClanDialog/ClanPanel";
	private static ClanDialog ins;

	[Header("Panels")]
	public MyClanInfo myClanInfo;
	public DefaultClanPanel normalPanel;
	public SetClanInfo setClanInfo;
	public EditClanLogo editClanLogo;
	public SearchClanInfo searchClanInfo;
	public GameObject topClanInfo;
	public ShowClanInfoPanel showClanInfoPanel;

	[Header("Top Clan")]
	public GameObject topClanContent;
	public GameObject prefab_TopClanItem;

	[Header("Tabs")]
	public GameObject selectedMyClan;
	public GameObject selectedSearchClan;
	public GameObject selectedTopClan;

	[Header("Text")]
	public Text titleText;
	public Text myClanText;
	public Text findClanText;
	public Text topClanText;

	public tabs selectedTabIndex;

	protected override void Awake() {
		base.Awake();
		ins = this;
		myClanInfo.setInstance();
		showClanInfoPanel.setInstance();
	}

	/// <summary>
	/// Opens on the clan that ShowClanInfoData fetched, else on My Clan, or on Find Clan for a
	/// player with no clan.
	/// </summary>
	void Start() {
		titleText.text = new TitleClanLanguage().getText();
		myClanText.text = new MyClanLanguage().getText();
		findClanText.text = new FindClanLanguage().getText();
		topClanText.text = new TopClanLanguage().getText();
		if (ShowClanInfoData.topClanToShow != null) {
			showClanInfoPanel.showClanInfoByData(ShowClanInfoData.topClanToShow, ShowClanInfoData.instance.comebackTab);
		} else if (ClanManager.instance.haveClanTag()) {
			clickTab(myClanInfo.gameObject);
		} else {
			clickTab(searchClanInfo.gameObject);
		}
	}

	public void clickTab(GameObject tab) {
		SoundEffectController.spawn0(SoundType.Button, false);
		hideAll();
		turnOffAllTap();
		if (tab == myClanInfo.gameObject) {
			selectedTabIndex = tabs.MyClan;
			selectedMyClan.SetActive(true);
			if (ClanManager.instance.haveClanTag()) {
				myClanInfo.show();
			} else {
				normalPanel.show();
			}
		} else if (tab == searchClanInfo.gameObject) {
			selectedTabIndex = tabs.SearchClan;
			selectedSearchClan.SetActive(true);
			searchClanInfo.show();
		} else if (tab == topClanInfo) {
			selectedTabIndex = tabs.TopClan;
			selectedTopClan.SetActive(true);
			topClanInfo.SetActive(true);
			TopClanController.request(this);
		}
	}

	public void hideAll() {
		myClanInfo.hide();
		normalPanel.hide();
		setClanInfo.hide();
		editClanLogo.hide();
		searchClanInfo.hide();
		topClanInfo.SetActive(false);
		showClanInfoPanel.hide();
	}

	public void turnOffAllTap() {
		selectedMyClan.SetActive(false);
		selectedSearchClan.SetActive(false);
		selectedTopClan.SetActive(false);
	}

	/// <summary>
	/// Lists the top clans that have come so far, as rows of the clan list.
	/// </summary>
	public void onChangeData() {
		for (int i = 0; i < topClanContent.transform.childCount; i++) {
			Destroy(topClanContent.transform.GetChild(i).gameObject);
		}
		foreach (ClanData clan in TopClanController.instance.topClanList) {
			GameObject row = Instantiate(prefab_TopClanItem);
			row.GetComponent<SearchClanItem>().setData(clan.data);
			new SetParentJob(row.transform, topClanContent.transform, false, false).exe();
			row.transform.localScale = Vector3.one;
		}
	}

	/// <summary>
	/// Shows ShowClanInfoData's clan, in the open dialog or in a new one.
	/// </summary>
	public static void show() {
		if (ins != null) {
			ins.showClanInfoPanel.showClanInfoByData(ShowClanInfoData.topClanToShow, ShowClanInfoData.instance.comebackTab);
			return;
		}
		GameObject go = Instantiate(Resources.Load<GameObject>(PREFAB_PATH));
		new SetParentJob(go.transform, OverlayCanvasController.getIns().transform, false, false).exe();
		go.transform.localScale = Vector3.one;
	}

	protected override void OnDestroy() {
		base.OnDestroy();
		TopClanController.instance.removeCallBack();
	}
}
