/*
 * Runs a chat panel with three modes held in modeChat: 1 shows global chat, 2 shows clan chat, and
 * 3 shows an event view of reward rows plus the user's materials. Start registers the static
 * instance and subscribes to server responses when connected. It then invokes the clan or global
 * button's onClick. Each change* method sets the mode, switches which table, input box and note
 * are visible, and reloads the data. One object serves as data source for both tables, so the row
 * count and cell callbacks branch on modeChat. A "clan_chat" or "global_chat" response reloads the
 * list only while its own mode is showing.
 */
using System.Collections.Generic;
using UnityEngine;
using Tacticsoft;
using UnityEngine.UI;
using Sfs2X;
using Sfs2X.Entities.Data;

public class ChatDialog : BaseDialog, ITableViewDataSource
{
    private const string PREFAB_PATH = "Prefabs/Dialogs/ChatDialog/ChatPanel";
    /// <summary>
    /// Set in Start and read by GlobalChatManager, which counts a pushed global message as unread
    /// only while this is null.
    /// </summary>
    private static ChatDialog _instance;
    public static ChatDialog instance
    {
        get
        {
            return _instance;
        }
    }

    public Button chatClanButton;
    public Button chatGlobalButton;

    // Cac doan text Languate
    [Header("Language")]
    public GameObject NoteText;
    public GameObject GobalText;
    public GameObject ClanText;
    public GameObject PrivateText;
    public GameObject TapHereText;
    // Cac doan text du lieu
    [Header("Data")]
    public InputField chatText;
    public GameObject sendChatButton;
    public GameObject note;
    public GameObject selectedGameObject;
    public TableView eventTablView;
    public RewardEventItem m_cellPrefabEvent;

    public Transform contentUserMaterial;
    public GameObject userMaterial;
    private GameObject prefab;
    ISFSArray arr;
    /// <summary>
    /// Text put into the note box when the input box is hidden, such as the join-a-clan prompt.
    /// </summary>
    private string _note;

    public TableView m_tableView;
    public Message m_cellPrefab;
    /// <summary>
    /// Current mode: 1 is global, 2 is clan, 3 is the event view. The send path, the response
    /// handlers, Update and both table callbacks all branch on this value.
    /// </summary>
    private int modeChat = 1;
    /// <summary>
    /// Rows for the chat table. It is replaced with the manager's list on each mode change or
    /// matching response.
    /// </summary>
    private List<ISFSObject> chatMessages = new List<ISFSObject>();
    /// <summary>
    /// Set by showChat so the first changeModeChat, triggered from code, plays no click sound.
    /// Later changes made by the user do play it.
    /// </summary>
    private bool firstTime;

    public string jsonTest;

    // Use this for initialization
    void Start()
    {
        _instance = this;
        gameObject.name = "ChatPanel";
        // Response handlers are registered only when a connection exists. Without one, the lists
        // are filled only by mode changes.
        if (isConnected)
        {
            addExtensionResponseHandler();
        }
        showChat();
        setLanguage4Dialog();
        // Requests the material data. changeToEvent does nothing until
        // WorldCupEventController.userMaterial is non-null.
        WorldCupEventController.instance.getUserMaterial();
        // Loaded after showChat. That is enough because only mode 3 instantiates this prefab, and
        // showChat selects mode 1 or 2.
        prefab = Resources.Load<GameObject>("Prefabs/Dialogs/ChatDialog/ItemEvent");
    }

    // Update is called once per frame
    void Update()
    {
        // In event mode, every frame rewrites the note with the remaining time. For example,
        // remainTimeInSecond 3725 gives "1:2:05". When there is no timer the note is blanked,
        // which overwrites the text set by changePrivateChat.
        if (modeChat == 3)
        {
            if(WorldCupEventController.instance.timer != null)
            {
                NoteText.GetComponent<Text>().text = "End Event";
                closeBoxChat(GameUtils.formatCountDown(WorldCupEventController.instance.timer.remainTimeInSecond));
            } else
            {
                closeBoxChat(string.Empty);
            }
        }
    }

    private void showChat()
    {
        firstTime = true;
        // Opens the clan tab only if the user has a clan tag and unread clan messages; otherwise
        // it opens the global tab.
        if (ClanManager.instance.haveClanTag() && ClanChatController.instance.getNewMes > 0)
        {
            chatClanButton.onClick.Invoke();
        }
        else
        {
            chatGlobalButton.onClick.Invoke();
        }
    }

    private void setLanguage4Dialog()
    {
        NoteText.GetComponent<Text>().text = new TextNoteLanguage().getText();
        GobalText.GetComponent<Text>().text = new GloBalLanguageChat().getText();
        PrivateText.GetComponent<Text>().text = "Inbox";
        ClanText.GetComponent<Text>().text = new ClanLanguageChat().getText();
        TapHereText.GetComponent<Text>().text = new TapHereChatLanguageChat().getText();
    }

    protected override void handleExtensionResponse(string cmd, ISFSObject data)
    {
        if (cmd.Equals("clan_chat"))
        {
            handleClanChat();
        }
        else if (cmd.Equals("global_chat"))
        {
            handleGlobalChat();
        }
    }

    private void handleClanChat()
    {
        // A clan update that arrives while another tab is open is ignored. The next changeClanChat
        // fetches the list again.
        if (modeChat == 2)
        {
            chatMessages = ClanChatController.instance.getClanChat();
            m_tableView.ReloadData();
        }
    }

    private void handleGlobalChat()
    {
        if (modeChat == 1)
        {
            chatMessages = GlobalChatManager.getIns().getGlobalChat();
            m_tableView.ReloadData();
        }
    }

    public void SendChat()
    {
        // Empty input returns before the click sound, so nothing is sent and nothing plays.
        if (string.IsNullOrEmpty(chatText.text))
        {
            return;
        }
        SoundEffectController.spawn0(SoundType.Button);
        // In mode 3 the input box is hidden by closeBoxChat, and SendPrivateChat only clears the
        // text.
        switch (modeChat)
        {
            case 1:
                SendGlobalchat();
                break;
            case 2:
                SendClanChat();
                break;
            case 3:
                SendPrivateChat();
                break;
        }
    }

    private void SendGlobalchat()
    {
        GlobalService.sendGlobalChat(chatText.text);
        // The input is cleared right after sending. The list itself refreshes only when a
        // global_chat response reaches handleExtensionResponse.
        chatText.text = string.Empty;
        ScrollToTopAnimated();
    }

    private void SendClanChat()
    {
        // Checks only the clan tag. changeClanChat also requires clanRoom to be non-null.
        if (ClanManager.instance.haveClanTag())
        {
            GlobalService.sendClanChat(chatText.text);
            chatText.text = string.Empty;
            ScrollToTopAnimated();
        }
        else
        {
            // Without a clan, the message stays unsent, the table is hidden and the join prompt
            // replaces the input box.
            _note = new PleaseJoinClanChatLanguage().getText();
            m_tableView.gameObject.SetActive(false);
            closeBoxChat(_note);
        }
    }

    private void SendPrivateChat()
    {
        chatText.text = string.Empty;
    }

    public void changeModeChat(int mode)
    {
        if (firstTime)
        {
            firstTime = false;
        }
        else
        {
            SoundEffectController.spawn0(SoundType.Button);
        }
        switch (mode)
        {
            case 1:
                changeGlobalChat();
                break;
            case 2:
                changeClanChat();
                break;
            case 3:
                changePrivateChat();
                break;
        }
    }

    private void changeGlobalChat()
    {
        modeChat = 1;
        // getGlobalChat also resets the global unread count to zero and notifies its handlers.
        chatMessages = GlobalChatManager.getIns().getGlobalChat();
        openBoxChat();
        m_tableView.dataSource = this;
        m_tableView.ReloadData();
        m_tableView.gameObject.SetActive(true);
        userMaterial.SetActive(false);
        eventTablView.gameObject.SetActive(false);
    }

    private void changeClanChat()
    {
        modeChat = 2;
        // Both a clan tag and a clan room are required. Otherwise the table is hidden and the join
        // prompt shows instead of the input.
        if (ClanManager.instance.haveClanTag() && ClanManager.instance.clanRoom != null)
        {
            chatMessages = ClanChatController.instance.getClanChat();
            m_tableView.dataSource = this;
            m_tableView.ReloadData();
            m_tableView.gameObject.SetActive(true);
            openBoxChat();
        }
        else
        {
            _note = new PleaseJoinClanChatLanguage().getText();
            m_tableView.gameObject.SetActive(false);
            closeBoxChat(_note);

        }
        // Event views are hidden in both branches, so nothing from mode 3 stays on screen.
        eventTablView.gameObject.SetActive(false);
        userMaterial.SetActive(false);
    }

    private void changePrivateChat()
    {
        modeChat = 3;
        // Fixed English text; from the next frame, Update replaces the note with the countdown or
        // an empty string.
        _note = "Receive Reward Event And News !!!";
        closeBoxChat(_note);
        m_tableView.gameObject.SetActive(false);
        eventTablView.gameObject.SetActive(true);
        userMaterial.SetActive(true);
        changeToEvent();
    }

    public void changeToEvent()
    {

        // Does nothing outside mode 3 or before material data has arrived. In those cases the
        // event table is not reloaded.
        if (modeChat == 3)
        {
            if (WorldCupEventController.instance.userMaterial != null)
            {
                clearUserMaterial();
                showUserMaterial();
                eventTablView.dataSource = this;
                eventTablView.ReloadData();
            }            
        }
    }

    private void clearUserMaterial()
    {
        // Walks from the last child down to index 1, then destroys index 0. Destroy is deferred to
        // the end of the frame, so childCount stays the same during the loop and every child is
        // removed.
        for(int i = contentUserMaterial.childCount-1; i>0; i--)
        {
            Destroy(contentUserMaterial.GetChild(i).gameObject);
        }
        if (contentUserMaterial.childCount > 0)
        {
            Destroy(contentUserMaterial.GetChild(0).gameObject);
        }
    }

    private void showUserMaterial()
    {
        // Round-trips userMaterial through JSON into an ISFSObject. Each key names a sprite in
        // wordAtlas and its int value is the count shown, so {"A":3} creates one item with sprite
        // "A" and label "3".
        ISFSObject data = SFSObject.NewFromJsonData(WorldCupEventController.instance.userMaterial.ToJson());
        GameObject go;
        int value;
        foreach (string key in data.GetKeys())
        {
            value = data.GetInt(key);
            go = GameObject.Instantiate(prefab);
            // Passing false keeps the prefab's local layout instead of its world position under
            // the layout container.
            go.transform.SetParent(contentUserMaterial, false);
            MaterialEventItem item = go.GetComponent<MaterialEventItem>();
            item.setData(AtlasController.instance.wordAtlas.getSpriteByName(key), value.ToString());
        }
    }

    void ScrollToTopAnimated()
    {
        // Top of the list; global chat is sorted newest first, so this shows the latest message.
        m_tableView.scrollY = 0;
    }

    private void openBoxChat()
    {
        chatText.gameObject.SetActive(true);
        sendChatButton.gameObject.SetActive(true);
        note.SetActive(false);
    }

    private void closeBoxChat(string str)
    {
        chatText.gameObject.SetActive(false);
        sendChatButton.gameObject.SetActive(false);
        note.SetActive(true);
        // The note object must have a Text on its second child, or GetChild(1) throws.
        note.transform.GetChild(1).GetComponent<Text>().text = str;
    }

    public int GetNumberOfRowsForTableView(TableView tableView)
    {

        if(modeChat == 3)
        {
            // In event mode the row count comes from keyReward, not chatMessages, and so do the
            // cells built below.
            return WorldCupEventController.instance.keyReward.Count;
        }
        return chatMessages.Count;

    }

    public float GetHeightForRowInTableView(TableView tableView, int row)
    {
        // Every row, chat or reward, has the same fixed height of 80.
        return 80;
    }

    public TableViewCell GetCellForRowInTableView(TableView tableView, int row)
    {
        if (modeChat != 3)
        {
            // Reuses a cell the table has pooled and instantiates the prefab only when none is
            // free.
            Message cell = tableView.GetReusableCell(m_cellPrefab.reuseIdentifier) as Message;
            if (cell == null)
            {
                cell = GameObject.Instantiate(m_cellPrefab);
            }
            // Each cell gets the current mode and this dialog's GameObject along with its message.
            cell.setChatMessage(chatMessages[row], modeChat, gameObject);
            return cell;
        }
        RewardEventItem item = tableView.GetReusableCell(m_cellPrefabEvent.reuseIdentifier) as RewardEventItem;
        if (item == null)
        {
            item = GameObject.Instantiate(m_cellPrefabEvent);
        }
        item.setData(WorldCupEventController.instance.keyReward[row]);
        return item;
    }

    public void getMoreData()
    {
    }

    public static ChatDialog show(Transform parent)
    {
        // Loads the panel prefab and parents the copy under the overlay canvas through
        // SetParentJob. Start then runs on the new instance and sets the static instance.
        GameObject resource = (GameObject)Resources.Load(PREFAB_PATH);
        GameObject go = Instantiate(resource);
        new SetParentJob(go.transform, OverlayCanvasController.getIns().transform).exe();
        return go.GetComponent<ChatDialog>();
    }

}
