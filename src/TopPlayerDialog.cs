/*
 * Shows a leaderboard dialog with two tabs, top players and top levels, in a recycling table view.
 * Each tab's controller is given this dialog as its callback. onChangeData hides the loading panel
 * and reloads the table, and the row methods read the list of whichever tab isTopPlayerState
 * selects. Callbacks are removed from both controllers before each tab switch and on destroy.
 */
using UnityEngine;
using UnityEngine.UI;
using Tacticsoft;
using Sfs2X.Util;
using Sfs2X.Entities.Data;
using Facebook.Unity;
using Sfs2X.Entities;


public class TopPlayerDialog : BaseDialog, ITableViewDataSource,OnChangeTop {

    private const string PREFAB_PATH = "Prefabs/Dialogs/TopPlayerDialog/TopPlayerPanel";

    public GameObject loadingPanel;
    public Text LoadingText;
    public Text TitleTopPlayer;
    public TopPlayerItem m_cellPrefab;
    public TableView m_tableView;
    /// <summary>
    /// Picks the active tab for every data source call; true means the top-player list.
    /// </summary>
    private bool isTopPlayerState = true;

    // Use this for initialization
    private void Start() {
        startLoading();
        // The controller calls onChangeData on this dialog when the list is ready; until then the
        // loading panel stays visible.
        TopPlayerController.request(this);
        TitleTopPlayer.text = new TitleTopPlayersLanguage().getText();
    }

    public void changeTab(bool isTopPlayerState) {
        // Both controllers drop their callbacks first, so a reply still pending from the old tab
        // cannot reload the table.
        removeCallBack();
        startLoading();
        // The flag is set before the request, so row counts read during a reload use the new tab's
        // list.
        this.isTopPlayerState = isTopPlayerState;
        if (this.isTopPlayerState) {
            TopPlayerController.request(this);
        } else {
            TopLevelController.request(this);
        }
    }

    private void startLoading() {
        loadingPanel.SetActive(true);
        LoadingText.gameObject.SetActive(true);
    }

    public void onChangeData() {
        loadingPanel.SetActive(false);
        LoadingText.gameObject.SetActive(false);
        // The table gets its data source only here, so it shows no rows until the first data
        // arrives.
        m_tableView.dataSource = this;
        m_tableView.ReloadData();
    }

    public int GetNumberOfRowsForTableView(TableView tableView) {
        if (isTopPlayerState) {
            return TopPlayerController.instance.topPlayerList.Count;
        } else {
            return TopLevelController.instance.topLevelList.Count;
        }
    }

    /// <summary>
    /// Every row has the same fixed height of 55.
    /// </summary>
    public float GetHeightForRowInTableView(TableView tableView, int row) {
        return 55;
    }

    public TableViewCell GetCellForRowInTableView(TableView tableView, int row) {
        // A cell scrolled out of view is reused when one is available; a new one is instantiated
        // from the prefab otherwise.
        TopPlayerItem cell = tableView.GetReusableCell(m_cellPrefab.reuseIdentifier) as TopPlayerItem;
        if (cell == null) {
            cell = Instantiate(m_cellPrefab);
        }

        // The row index must be within the active tab's list, which GetNumberOfRowsForTableView
        // reported.
        cell.setUserInfo(isTopPlayerState ? TopPlayerController.instance.topPlayerList[row] : TopLevelController.instance.topLevelList[row], row);
        return cell;
    }

    /// <summary>
    /// Asks the active tab's controller for the next page of results.
    /// </summary>
    public void getMoreData() {
        if (isTopPlayerState) {
            TopPlayerController.instance.getMoreData();
        } else {
            TopLevelController.instance.getMoreData();
        }
    }

    protected override void OnDestroy() {
        removeCallBack();
    }

    private void removeCallBack() {
        TopLevelController.instance.removeCallBack();
        TopPlayerController.instance.removeCallBack();
    }
    public static TopPlayerDialog show(Transform parent)
    {
        // The prefab is loaded from Resources and placed under the overlay canvas rather than
        // under the given parent.
        GameObject prefab = (GameObject)Resources.Load(PREFAB_PATH);
        GameObject t = MonoBehaviour.Instantiate(prefab);
        new SetParentJob(t.transform, OverlayCanvasController.getIns().transform, false, false).exe();
        return t.GetComponent<TopPlayerDialog>();
    }
}
