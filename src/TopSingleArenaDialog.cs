/*
 * Arena leaderboard dialog: on Start it requests fresh data, shows a loading panel and fills the
 * localized labels. Update polls SingleArenaController.isInit; once it is set, Update hides the
 * loading panel, binds the table and sets points, turns and button state. After that it counts the
 * remaining time down each second and, when it reaches zero, requests again and returns to
 * polling. Rows come from the controller's topPlayerList.
 */
using System;
using Tacticsoft;
using UnityEngine;
using UnityEngine.UI;


public class TopSingleArenaDialog : BaseDialog, ITableViewDataSource
{
    [Header("Panel")]
    public GameObject loadingPanel;

    [Header("Text")]
    public Text LoadingText;
    public Text TitleTopPlayer;
    public Text intro_des;
    public Text intro_name;

    public Text turnTitle;
    public Text point;
    public Text turn;
    public Text remainingStartLabel;
    public Text remainingEndLabel;
    public Text countdown;
    public Text battle;

    [Header("Button")]
    public Button startBattleBtn;

    [Header("Other")]
    public TopSingleArenaItem m_cellPrefab;
    public TableView m_tableView;

    /// <summary>
    /// False while waiting for data; OnEnable clears it so each enable rebinds the table and
    /// refreshes the UI.
    /// </summary>
    private bool isReloaded;

    /// <summary>
    /// Seconds accumulated toward the next countdown tick.
    /// </summary>
    private float time2Update;
    private bool startEvent;

    void Start()
    {
        SingleArenaController.instance.initRequest();
        startLoading();                
        TitleTopPlayer.text = new TitleSALanguage().getText();
        intro_name.text = new IntroductionNameSALanguage().getText();
        intro_des.text = new IntroductionSALanguage().getText();
        remainingStartLabel.text = new RemainingStartSALanguage().getText();
        remainingEndLabel.text = new RemainingEndSALanguage().getText();
        battle.text = new BattleSALanguage().getText();
        turnTitle.text = new TurnSingleArenaLanguage().getText();
    }

    void OnEnable()
    {
        isReloaded = false;
    }

    /// <summary>
    /// A negative remaining time matches neither branch, so the display stays as it is.
    /// </summary>
    void Update()
    {
        if (!isReloaded)
        {            
            if (SingleArenaController.instance.isInit)
            {                
                stopLoading();
                m_tableView.dataSource = this;
                isReloaded = true;
                updateUI();
            }
        }
        else {
            if (SingleArenaController.instance.remainTimeInSecond > 0)
            {
                updateTime4Countdown();
            }
            else if (SingleArenaController.instance.remainTimeInSecond == 0)
            {
                reset();
            }
        }
    }

    /// <summary>
    /// Marks the data stale and sends Update back to polling until the new leaderboard response
    /// arrives.
    /// </summary>
    private void reset()
    {        
        SingleArenaController.instance.initRequest();
        isReloaded = false;
    }

    private void updateTime4Countdown()
    {        
        time2Update += Time.deltaTime;
        if (time2Update >= 1)
        {
            // Subtracting keeps the remainder: deltas of 0.6 and 0.6 sum to 1.2, give one tick and
            // leave 0.2. There is at most one tick per frame.
            time2Update -= 1;
            --SingleArenaController.instance.remainTimeInSecond;

            countdown.text = GameUtils.formatDateTime(SingleArenaController.instance.remainTimeInSecond, true);
        }
    }

    /// <summary>
    /// Runs only when data is loaded or reloaded, not on countdown ticks. A negative remaining time
    /// is only reported, and the labels and button keep their state.
    /// </summary>
    private void updateUI()
    {
        SingleArenaController controller = SingleArenaController.instance;
        point.text = GameUtils.formatNumber(controller.point);
        turn.text = GameUtils.formatNumber(controller.turn);
        if (controller.remainTimeInSecond < 0) {
            new OblivionTimeErrorTracking(controller.remainTimeInSecond).tracking();
        }
        else if (controller.isStarting)
        {
            remainingStartLabel.gameObject.SetActive(false);
            remainingEndLabel.gameObject.SetActive(true);

            // Battle is offered only with more than 300 seconds left and at least one turn: 301
            // seconds with turn 1 shows it, and 300 seconds hides it.
            if (controller.remainTimeInSecond <= 300 || controller.turn <= 0)
            {
                startBattleBtn.gameObject.SetActive(false);
            }
            else
            {
                startBattleBtn.gameObject.SetActive(true);
            }
        }
        else
        {
            remainingStartLabel.gameObject.SetActive(true);
            remainingEndLabel.gameObject.SetActive(false);
            startBattleBtn.gameObject.SetActive(false);
        }
        
    }

    private void startLoading()
    {
        loadingPanel.SetActive(true);
        LoadingText.gameObject.SetActive(true);
    }

    private void stopLoading()
    {
        loadingPanel.SetActive(false);
        LoadingText.gameObject.SetActive(false);
    }

    #region Table view data source 

    public int GetNumberOfRowsForTableView(TableView tableView)
    {
        return SingleArenaController.instance.topPlayerList.Count;
    }

    /// <summary>
    /// Every row is a fixed 55 units high.
    /// </summary>
    public float GetHeightForRowInTableView(TableView tableView, int row)
    {
        return 55;
    }    

    /// <summary>
    /// Reuses a pooled cell when the table has one and otherwise instantiates the prefab; row
    /// indexes topPlayerList directly.
    /// </summary>
    public TableViewCell GetCellForRowInTableView(TableView tableView, int row)
    {
        TopSingleArenaItem cell = tableView.GetReusableCell(m_cellPrefab.reuseIdentifier) as TopSingleArenaItem;        

        if (cell == null)
        {
            cell = UnityEngine.Object.Instantiate(m_cellPrefab);            
        }
        
        cell.setUserInfo(SingleArenaController.instance.topPlayerList[row], row);

        return cell;
    }

    public void getMoreData()
    {
    }

    #endregion
}
