/*
 * Mail box dialog with one table view whose contents depend on the selected tab. The tab is
 * identified only by the name of selectedGameObject. Start localizes the labels and fires the
 * social button's click. Update waits until the mail controller reports that it is initialized,
 * then hides the loading state and loads the table once. Tab clicks store the pressed button and
 * reload, while the news button opens a separate dialog instead. Social shows two fixed rows for
 * Facebook and Reddit, and personal shows one row per entry of RuntimeCenterData.mails.
 */
using Sfs2X.Entities.Data;
using System;
using Tacticsoft;
using UnityEngine;
using UnityEngine.UI;

public class MailBox : BaseDialog, ITableViewDataSource
{

    [Header("Prefab")]
    public GameObject prefab_NewsItem;

    [Header("Other")]
    public MailPersonalItem prefab_PersonalItem;
    public MailSocialItem prefab_SocialItemFacebook;
    public MailSocialItem prefab_SocialItemReddit;
    public TableView m_TableView;
    public GameObject content;
    public GameObject selectedGameObject;

    [Header("Text")]
    public Text TitleMail;
    public Text text_News;
    public Text text_Personal;
    public Text text_Social;
    public Text loadingText;

    [Header("Sprite")]
    public Sprite facebook;
    public Sprite reddit;

    [Header("Panel")]
    public GameObject loadingPanel;
    /// <summary>
    /// Makes Update load the table only once after initialization; startLoading clears it again.
    /// </summary>
    private bool isReloaded;

    [Header("Button")]
    public Button button_personal;
    public Button button_social;
    public Button button_news;

	// Use this for initialization
	void Start () {
        TitleMail.text = new TitleMailBoxLanguage().getText();
        text_News.text = new NewsMailBoxLanguage().getText();
        text_Personal.text = new PersonalMailBoxLanguage().getText();
        text_Social.text = new SocialMailBoxLanguage().getText();

       // Runs the social button's click listeners as if it were tapped. The data source methods
       // read selectedGameObject.name, so a selection must exist before Update assigns the data
       // source.
       button_social.onClick.Invoke();
	}

    // Update is called once per frame
    void Update()
    {
        // Reading instance creates the controller if none exists, so this check never sees null.
        if (!isReloaded && MailBoxController.instance.isInit)
        {
            stopLoading();
            m_TableView.dataSource = this;
            m_TableView.ReloadData();
            isReloaded = true;
        }
    }

    void updateNewsUI()
    {
    }

    void updatePersonalUI()
    {
        m_TableView.dataSource = this;
        m_TableView.ReloadData();
    }

    void updateSocialUI()
    {
        m_TableView.dataSource = this;
        m_TableView.ReloadData();
    }

    public void clickOn(GameObject go)
    {
        SoundEffectController.spawn0(SoundType.Button, false);
        // Routing matches on game object names, so renaming the buttons in the scene breaks tab
        // switching and row selection.
        if ("SocialButton".Equals(go.name))
        {
            selectedGameObject = go;
            updateSocialUI();
        }
        else if ("PersonalButton".Equals(go.name))
        {
            selectedGameObject = go;
            updatePersonalUI();
        }
        else if ("NewsButton".Equals(go.name))
        {
            // The news button leaves selectedGameObject unchanged, so the table keeps showing the
            // previous tab.
            ShowDialogController.showNewsDialog();
        }
    }

    private void startLoading()
    {
        isReloaded = false;
        loadingText.gameObject.SetActive(true);
        loadingPanel.SetActive(true);
        // changeText runs immediately and then every 0.4 seconds until stopLoading cancels it.
        InvokeRepeating("changeText", 0, 0.4f);
    }

    private void changeText()
    {
        string textNow = loadingText.text;
        // Removing the localized loading word leaves only the trailing dots. With five dots the
        // text resets to the bare word; otherwise one dot is added. The text therefore cycles
        // through 0 to 5 dots.
        textNow = textNow.Replace(new LoadingLanguge().getText(), string.Empty);
        if (textNow.Length > 4)
        {
            loadingText.text = new LoadingLanguge().getText();
        }
        else
        {
            loadingText.text = new LoadingLanguge().getText() + textNow + ".";
        }
    }

    private void stopLoading()
    {
        loadingText.gameObject.SetActive(false);
        loadingPanel.SetActive(false);
        CancelInvoke("changeText");
    }

    #region ITableViewDataSource implementation
    public int GetNumberOfRowsForTableView(TableView tableView)
    {
        if ("SocialButton".Equals(selectedGameObject.name))
        {
            return 2;
        }
        else if ("PersonalButton".Equals(selectedGameObject.name))
        {
            // One row per mail object currently held in the shared mails array.
            return RuntimeCenterData.mails.Count;
        }
        else if ("NewsButton".Equals(selectedGameObject.name))
        {
            return 2;
        }

        // A name matching no tab falls back to two rows.
        return 2;
    }

    public float GetHeightForRowInTableView(TableView tableView, int row)
    {
        if ("SocialButton".Equals(selectedGameObject.name))
        {
            return 55;
        }
        else if ("PersonalButton".Equals(selectedGameObject.name))
        {
            return 80;
        }
        else if ("NewsButton".Equals(selectedGameObject.name))
        {
            return 80;
        }

        return 80;
    }

    public TableViewCell GetCellForRowInTableView(TableView tableView, int row)
    {
        // For the social tab, a row index above 1 falls out of the switch and returns null.
        if ("SocialButton".Equals(selectedGameObject.name))
        {
            switch (row)
            {
                case 0:
                    return getFacbookCell(tableView, row);
                case 1:
                    return getRedditCell(tableView, row);
            }
        }
        else if ("PersonalButton".Equals(selectedGameObject.name))
        {
            return getInboxCell(tableView, row);
        }
        else if ("NewsButton".Equals(selectedGameObject.name))
        {
            return null;
        }
        return null;
    }

    public void getMoreData()
    {

    }
    #endregion

    private TableViewCell getInboxCell(TableView tableView, int row)
    {
        MailPersonalItem cell = tableView.GetReusableCell(prefab_PersonalItem.reuseIdentifier) as MailPersonalItem;
        if (cell == null)
        {
            cell = Instantiate(prefab_PersonalItem);
        }
        // Each personal cell receives its own mail object and its row index.
        cell.setData(RuntimeCenterData.mails.GetSFSObject(row), row);
        return cell;
    }

    private TableViewCell getFacbookCell(TableView tableView, int row)
    {
        MailSocialItem cell = tableView.GetReusableCell(prefab_SocialItemFacebook.reuseIdentifier) as MailSocialItem;
        if (cell == null)
        {
            cell = Instantiate(prefab_SocialItemFacebook);
        }
        // Both social cells use the same item type and differ only by enum value and sprite.
        cell.setData(SocialItemType.Facebook, facebook);
        return cell;
    }

    private TableViewCell getRedditCell(TableView tableView, int row)
    {
        MailSocialItem cell = tableView.GetReusableCell(prefab_SocialItemReddit.reuseIdentifier) as MailSocialItem;
        if (cell == null)
        {
            cell = Instantiate(prefab_SocialItemReddit);
        }
        cell.setData(SocialItemType.Reddit, reddit);
        return cell;
    }
}
