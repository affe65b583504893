/*
 * Runs the clan search panel. On first show the panel lists suggested clans from
 * RecommendClanController, skipping empty and full clans. search() replaces that list with the
 * results of a tag lookup or a name search. The tag lookup goes through a TopTaskController keyed
 * by the tag; the name search goes through SearchTaskController. Both paths rebuild the list with
 * setData, and a spinner runs from the moment a request starts until results or an empty notice
 * arrive. Registrations and listeners are dropped on search, disable and destroy, so late replies
 * don't overwrite the list.
 */
using System.Collections.Generic;
using System;
using Sfs2X.Entities.Data;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;

public class SearchClanInfo : MonoBehaviour, OnSearchCallback, RecommendClanCallback, OnGetTopTaskCallBack
{
    public InputField Input_ClanSeach;

    public GameObject prefab_ClanSearchChild, content_ClanSearch, loading;

    [Header("Text")]
    public Text findClanText;
    public Text EnterText;
    public Text searchText;
    public Text noteText;
    /// <summary>
    /// Cancelled by search and OnDestroy whenever it is set.
    /// </summary>
    SearchTaskTimeController recommend;
    SearchTaskController _controller;

     public SearchTaskController controller
    {
        get
        {
            return _controller;
        }
    }

    /// <summary>
    /// Requests suggestions only while the list has no children. Reopening keeps earlier results
    /// instead of fetching again.
    /// </summary>
    public void show()
    {
        if (content_ClanSearch.transform.childCount == 0)
        {
            startLoading();
            getRecommend();
        }
        setLanguage();
        this.gameObject.SetActive(true);
    }

    public void hide()
    {
        this.gameObject.SetActive(false);
    }

    private void startLoading()
    {
        loading.SetActive(true);
    }

    private void stopLoading()
    {
        loading.SetActive(false);
    }

    public void getRecommend()
    {
        RecommendClanController.instance.getRecommend(this);
    }

    /// <summary>
    /// Always stops the spinner, even when arr is null. With haveCondition set, empty and full
    /// clans are left out. Each remaining entry becomes a SearchClanItem under content_ClanSearch.
    /// </summary>
    public void setData(ISFSArray arr, bool haveCondition)
    {
        stopLoading();
        if (arr != null)
        {
            //ClearContent
            clearContent();
            {
                int memberCount;
                int cap;
                ISFSObject obj;
                GameObject childObj;
                for (int i = 0; i < arr.Count; i++)
                {
                    obj = arr.GetSFSObject(i);
                    memberCount = obj.GetSFSArray("members").Count;
                    cap = obj.GetInt("quota");
                    // Check Clan Full
                    if (haveCondition && (memberCount == 0 || cap == memberCount))
                    {
                        continue;
                    }
                    childObj = Instantiate(prefab_ClanSearchChild);
                    childObj.GetComponent<SearchClanItem>().setData(obj);
                    new SetParentJob(childObj.transform, content_ClanSearch.transform, false, false).exe();
                    childObj.transform.localScale = Vector3.one;
                }
            }
        }
    }

    private void setLanguage()
    {
        findClanText.text = new FindClanTextLanguage().getText();
        EnterText.text = new EnterTextLanguage().getText();
        searchText.text = new SearchLanguage().getText();
        noteText.text = new NoteFindClanLanguage().getText();
    }

    /// <summary>
    /// An empty name-search result stops the spinner and shows the empty-result notice. Results are
    /// listed without the full or empty filter.
    /// </summary>
    public void onSearchResult(ISFSArray arrr)
    {
        clearContent();
        if (arrr.Count > 0)
        {
            setData(arrr, false);
        }
        else
        {
            stopLoading();
            new EmptySearchedClanListNotificationAdapter().show();
        }
    }

    /// <summary>
    /// Suggestions are listed with the full or empty filter. An empty array only clears the list.
    /// </summary>
    public void callback(ISFSArray arr)
    {
        clearContent();
        if (arr.Count > 0)
        {
            setData(arr, true);
        }
    }

    /// <summary>
    /// An empty input only shows a notice. Otherwise any running searches are cancelled and the
    /// list is cleared. The input then goes to the tag lookup if it looks like a tag, else to the
    /// name search.
    /// </summary>
    public void search()
    {
        SoundEffectController.spawn0(SoundType.Button, false);
        string searchResult = Input_ClanSeach.text;
        if (string.IsNullOrEmpty(searchResult))
        {
            new EmptyClanNameNotificationAdapter().show();
        }
        else
        {
            if (_controller != null)
            {
                _controller.cancel();
            }
            if (recommend != null)
            {
                recommend.cancel();
            }
            // Leaving the suggestion listeners keeps late suggestions from replacing the search
            // results.
            RecommendClanController.instance.removeCallback(this);
            clearContent();
            startLoading();
            if (isSearchClanTag(searchResult))
            {
                searchClanTag(searchResult);
            }
            else
            {
                _controller = new SearchTaskController(searchResult, GetComponent<OnSearchCallback>());
                _controller.startSearch();
            }
        }

    }
    /// <summary>
    /// Unity's Destroy takes effect after the current frame, so childCount stays fixed during the
    /// loop and indexing by i reaches every child. Because of that delay, childCount checks made in
    /// the same frame still see the old children.
    /// </summary>
    private void clearContent()
    {
        if (content_ClanSearch.transform.childCount > 0)
        {
            for (int i = 0; i < content_ClanSearch.transform.childCount; i++)
            {
                Destroy(content_ClanSearch.transform.GetChild(i).gameObject);
            }
        }
    }

    public void clearInputSearch()
    {
        Input_ClanSeach.text = string.Empty;
    }

    /// <summary>
    /// Check You Have Any Data Searched Be4
    /// </summary>
    /// <returns></returns>
    public bool isHaveDataBe4()
    {
        return content_ClanSearch.transform.childCount > 0;
    }

    /// <summary>
    /// Unregisters while hidden, so suggestions that arrive meanwhile aren't delivered to this
    /// panel.
    /// </summary>
    void OnDisable()
    {
        RecommendClanController.instance.removeCallback(this);
    }

    /// <summary>
    /// Removes the server listeners of any search still running, so none of them calls back into a
    /// destroyed object.
    /// </summary>
    void OnDestroy()
    {
        if (_controller != null)
        {
            _controller.cancel();
            _controller = null;
        }
        if (recommend != null)
        {
            recommend.cancel();
            recommend = null;
        }
    }

    #region Search ClanTag
    /// <summary>
    /// True only when the text starts with "#" and is 8 characters long, and the first digit run
    /// parses as an int. Example: "#0011111" gives true, while "#00111111" (9 characters) gives
    /// false.
    /// </summary>
    private bool isSearchClanTag(string str)
    {
        //Ex:#0011111
        if (str.StartsWith("#"))
        {
            string newStr = Regex.Match(str, @"\d+").Value;
            int result;
            bool parseSucess = Int32.TryParse(newStr, out result);
            if (parseSucess && str.Length == 8)
            {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// Only a reply whose state equals the latest tag searched is applied. A missing "arr" stops
    /// the spinner and shows the empty-name notice.
    /// </summary>
    public void OnGetResult(ISFSObject result, string state)
    {
        if (state.Equals(clanTagToSearch))
        {
            clearContent();
            ISFSArray arrData = result.GetSFSArray("arr");
            if (arrData == null)
            {
                stopLoading();
                new EmptyClanNameNotificationAdapter().show();
                return;
            }
            setData(arrData, false);
        }
    }

    public void OnFinishGetResult()
    {
        
    }

    private string clanTagToSearch;
    /// <summary>
    /// Requests the same field list that RecommendClanController uses, for this one tag. The tag
    /// itself is the state that OnGetResult checks. The task is registered through
    /// LeaderboardController.addTop before it starts.
    /// </summary>
    private void searchClanTag(string clanTag)
    {
        clanTagToSearch = clanTag;
        ISFSArray needInfo = SFSArray.NewInstance();
        needInfo.AddUtfString("ns");
        needInfo.AddUtfString("quota");
        needInfo.AddUtfString("ts");
        needInfo.AddUtfString("li");
        needInfo.AddUtfString("members");
        needInfo.AddUtfString("ds");
        needInfo.AddUtfString("pi");
        needInfo.AddUtfString("scroll");
        needInfo.AddUtfString("ti");
        needInfo.AddUtfString("eti");

        needInfo.AddUtfString("required_lv");
        needInfo.AddUtfString("required_vp");

        needInfo.AddUtfString("atk_cam_id");
        needInfo.AddUtfString("def_end");
        needInfo.AddUtfString("camp_id");
        needInfo.AddUtfString("cam_end");

        TopTaskController t = new TopTaskController(new List<string>() { clanTag }, "clan_tag_arr", needInfo, "clan_get_info", this, clanTag);
        LeaderboardController.addTop(t);
        t.startGet();
    }
    #endregion
}
