/*
 * Finds clans by name with a chain of "cs" requests, stopping at the first non-empty reply.
 * SearchPhase splits the input into words. One word gets an exact-phrase query, then a prefix
 * wildcard. Several words get the phrase query, then one wildcard per word, longest first. Each
 * reply carrying this class's request_id advances searchStep. When every step comes back empty,
 * the callback receives the last empty array. The response listener stays attached until cancel is
 * called.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using Sfs2X.Core;
using Sfs2X.Entities.Data;

public class SearchTaskController
{
    /// <summary>
    /// Shared comparer that orders words longest first.
    /// </summary>
    public class SearchSort : IComparer<string>
    {
        private static SearchSort ins;
        private SearchSort() { }
        public static SearchSort getIns()
        {
            if (ins == null)
            {
                ins = new SearchSort();
            }
            return ins;
        }

        /// <summary>
        /// Example: for "ab" and "abcd" it returns 4 - 2 = 2, so "abcd" sorts first.
        /// </summary>
        public int Compare(string str1, string str2)
        {
            return str2.Length - str1.Length;
        }

    }
    public const string request_id = "clan_search_string";

    /// <summary>
    /// Keeps the trimmed input and, when it contains spaces, its non-empty words. Example: " red
    /// dragon " gives "red dragon" and then ["dragon", "red"].
    /// </summary>
    public class SearchPhase
    {
        public SearchPhase(string searchPhase)
        {
            searchPhaseText = searchPhase.Trim();
            string[] phases = searchPhaseText.Split(new char[] { ' ' });
            // With no inner space, searchPhases stays null, which isOneWord treats as one word.
            if (phases.Length > 1)
            {
                searchPhases = new List<string>();
                string phase = null;
                for (int i = 0; i < phases.Length; i++)
                {
                    phase = phases[i];
                    phase = phase.Trim();
                    if (phase.Length > 0)
                    {
                        searchPhases.Add(phase);
                    }
                }
                searchPhases.Sort(SearchSort.getIns());
            }
        }
        public string searchPhaseText
        {
            get;
            private set;
        }

        public List<string> searchPhases
        {
            get;
            private set;
        }

        public bool isOneWord
        {
            get
            {
                return searchPhases == null || searchPhases.Count == 1;
            }
        }

        public override string ToString()
        {
            string split = string.Empty;
            if (searchPhases!=null)
            {
                split += searchPhases.Count + ": ";
                for (int i = 0; i < searchPhases.Count; i++)
                {
                    split += searchPhases[i] + ", ";
                }
            }
            return string.Format("[SearchTaskController searchPhase = {0}, searchPhases: {1}], is One Word : {2}", searchPhaseText, split, isOneWord);
        }
    }

    private SearchPhase searchPhase;
    /// <summary>
    /// Starts at -1, meaning the phrase query comes next. Each matching reply adds one.
    /// </summary>
    private int searchStep;
    private OnSearchCallback callback;
    /// <summary>
    /// Holds the most recent reply's "s" array and starts empty. This is what the callback gets
    /// once all steps are empty.
    /// </summary>
    private ISFSArray arr;
    public searchStae state;

    public SearchTaskController(string searchPhase, OnSearchCallback callback)
    {
        this.searchPhase = new SearchPhase(searchPhase);
        searchStep = -1;
        arr = SFSArray.NewInstance();
        this.callback = callback;
    }

    /// <summary>
    /// Attaches the listener before sending, so the first reply isn't missed.
    /// </summary>
    public void startSearch()
    {
        SmartFoxConnection.AddEventListener(SFSEvent.EXTENSION_RESPONSE, OnExtensionResponse);
        next();
    }

    public void cancel()
    {
        SmartFoxConnection.RemoveEventListener(SFSEvent.EXTENSION_RESPONSE, OnExtensionResponse);
    }

    private void next()
    {
        if (searchPhase.isOneWord)
        {
            nextOneWord();
        }
        else
        {
            nextManyWord();
        }
    }

    /// <summary>
    /// Steps for one word: -1 sends the phrase query, 0 sends the wildcard query, and 1 reports the
    /// empty result.
    /// </summary>
    private void nextOneWord()
    {
        //Lan Dau Tien Search theo phuong thuc phrase
        if (searchStep == -1)
        {
            doSearchPhase(searchPhase.searchPhaseText);
        }
        //Lan thu 2 search theo phuong thuc wildcard
        else if (searchStep == 0)
        {
            doSearchWildcard(searchPhase.searchPhaseText);
        }
        // tra lai ket quqa
        else
        {
            if (callback != null)
            {
                callback.onSearchResult(arr);
            }
        }
    }

    /// <summary>
    /// Keeps clans whose "cam_end" is fewer than 14 whole days before server time. 86400000 is the
    /// number of milliseconds in a day, and the division truncates. Example: 13.9 days becomes 13
    /// and is kept, while 14 days is dropped.
    /// </summary>
    private ISFSArray checkClanArr(ISFSArray arr)
    {
        long camEnd;
        ISFSObject clanObj = null;
        long date;
        ISFSArray newArr = SFSArray.NewInstance();
        for (int i = 0; i < arr.Count; i++)
        {
            clanObj = arr.GetSFSObject(i);
            camEnd = clanObj.GetLong("cam_end");
            date = (SmartFoxConnection.serverTime - camEnd) / 86400000L;
            if (date < 14L)
            {
                newArr.AddSFSObject(clanObj);
            }
        }
        return newArr;
    }

    /// <summary>
    /// Example for "red dragon": -1 sends 'ns:"red dragon"', 0 sends 'ns:dragon*', 1 sends
    /// 'ns:red*', and 2 reports the empty result.
    /// </summary>
    private void nextManyWord()
    {
        //Lan Dau Tien Search theo phuong thuc phrase
        if (searchStep == -1)
        {
            doSearchPhase(searchPhase.searchPhaseText);
        }
        //Search theo phuong thuc wildcard
        else if (searchStep < searchPhase.searchPhases.Count)
        {
            doSearchWildcard(searchPhase.searchPhases[searchStep]);
        }
        // tra lai ket quqa
        else
        {
            if (callback != null)
            {
                callback.onSearchResult(arr);
            }
        }
    }

    /// <summary>
    /// Example: "red dragon" becomes 'ns:"red dragon"'.
    /// </summary>
    private void doSearchPhase(string phase)
    {
        ISFSObject sfso = SFSObject.NewInstance();
        string query = string.Format("'ns:\"{0}\"'", escapeQuery(phase));
        sfso.PutUtfString("ns", query);
        sendCommand(sfso);
    }

    /// <summary>
    /// Example: "dragon" becomes 'ns:dragon*'.
    /// </summary>
    private void doSearchWildcard(string phase)
    {
        ISFSObject sfso = SFSObject.NewInstance();
        string query = string.Format("'ns:{0}*'", escapeQuery(phase));
        sfso.PutUtfString("ns", query);
        sendCommand(sfso);
    }

    private static string escapeQuery(string phase)
    {
        // Backslashes are escaped first. Otherwise the backslashes added for quotes would be
        // doubled again, e.g. a"b must become a\"b, not a\\"b.
        return phase.Replace("\\", "\\\\").Replace("\"", "\\\"").Replace("'", "\\'");
    }

    private void sendCommand(ISFSObject o)
    {
        // The request_id tag lets OnExtensionResponse ignore "cs" replies meant for
        // SearchTaskTimeController, which uses a different id.
        o.PutUtfString("request_id", request_id);
        state = searchStae.sending;
        SmartFoxConnection.send("cs", o, null);
    }

    /// <summary>
    /// A non-empty reply goes straight to the callback and ends the chain. An empty reply moves on
    /// to the next step.
    /// </summary>
    private void OnExtensionResponse(BaseEvent e)
    {
        string cmd = (string)e.Params["cmd"];
        ISFSObject o = (ISFSObject)e.Params["params"];
        if ("cs".Equals(cmd) && request_id.Equals(o.GetUtfString("request_id")))
        {
            searchStep++;
            state = searchStae.normal;
            arr = o.GetSFSArray("s");
            if (arr.Count == 0)
            {
                next();
            }
            else
            {
                if (callback != null)
                {
                    callback.onSearchResult(arr);
                }
            }
        }
    }
}
