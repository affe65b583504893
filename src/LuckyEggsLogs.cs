/*
 * Holds two parts of the lucky egg feature. The first is a table data source listing log entries.
 * On enable it empties its data and starts a GetLuckyEggsLogJob with itself as callback; the job's
 * arrLogs then becomes the table's rows, and a chest ending triggers another fetch. The second is
 * LuckyEggsMessages, the server requests for eggs, rewards, claims and logs. Each request names
 * its extension command, builds its parameters in createMessage where it has any, and keeps parts
 * of the response before handing off to the base handler, whose return value it passes on.
 */
using System;
using Sfs2X;
using Sfs2X.Core;
using Sfs2X.Entities.Data;
using Sfs2X.Requests;
using SmartFoxClientAPI;
using Tacticsoft;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Action = System.Action;

public class LuckyEggsLogs : MonoBehaviour, ITableViewDataSource, ICallbackPerform
{
    public LuckyEggsLogItem m_cellPrefab;
    public TableView m_tableView;

    public ISFSArray arrData;
    /// <summary>
    /// False until the first job result arrives. The first result only assigns the data source, and
    /// each later result also calls ReloadData.
    /// </summary>
    private bool init;

    private void OnEnable()
    {
        // Starting from an empty array means the table reports zero rows until the job answers.
        arrData = SFSArray.NewInstance();
        OnGetLuckyEggLog();
    }

    private void OnGetLuckyEggLog()
    {
        GetLuckyEggsLogJob j = new GetLuckyEggsLogJob();
        // The result comes back through perform, where the job's arrLogs replaces the current
        // data.
        j.addCallback(this);
    }

    public void perform(object o)
    {
        if (o is GetLuckyEggsLogJob)
        {
            // The whole array is replaced rather than merged, so each fetch shows exactly what the
            // job returned.
            arrData = ((GetLuckyEggsLogJob)o).arrLogs;

            m_tableView.dataSource = this;
            if (!this.init)
            {
                this.init = true;
            }
            else
            {
                m_tableView.ReloadData();
            }
        }
        else if (o is OpenChestEndMessage)
        {
            // LuckyEggsController forwards the chest-end message here, so opening an egg refetches
            // the log.
            OnGetLuckyEggLog();
        }
    }

    public int GetNumberOfRowsForTableView(TableView tableView)
    {
        return arrData.Count;
    }

    public float GetHeightForRowInTableView(TableView tableView, int row)
    {
        // Every row has a fixed height of 65, regardless of content.
        return 65;
    }

    public TableViewCell GetCellForRowInTableView(TableView tableView, int row)
    {
        // A pooled cell with the prefab's reuse identifier is reused when available; a new one is
        // instantiated only when none is free.
        LuckyEggsLogItem cell = tableView.GetReusableCell(m_cellPrefab.reuseIdentifier) as LuckyEggsLogItem;
        if (cell == null)
        {
            cell = Instantiate(m_cellPrefab);
        }
        // The row index is passed along so the cell can alternate its background alpha.
        cell.setData(arrData.GetSFSObject(row), row);

        return cell;
    }

    public void getMoreData()
    {

    }
}

/// <summary>
/// Only a container for the nested message types; it has no state of its own.
/// </summary>
public class LuckyEggsMessages
{
    public class GetLuckyEggMessage : BaseMessageObject
    {
        /// <summary>
        /// Filled when the response arrives, from the "r" string inside the "item" object parsed as
        /// JSON. LuckyEggsController reads its "d" value.
        /// </summary>
        public ISFSObject reward { get; private set; }

        protected override string command
        {
            get
            {
                return "lucky_egg";
            }
        }

        protected override bool onExtensionResponse(string cmd, ISFSObject o)
        {
            ISFSObject item = o.GetSFSObject("item");
            reward = SFSObject.NewFromJsonData(item.GetUtfString("r"));
            return base.onExtensionResponse(cmd, o);
        }
    }

    public class GetLuckyEggRewardMessage : BaseMessageObject
    {
        /// <summary>
        /// Both values are sent by createMessage, under "b" and "l".
        /// </summary>
        public GetLuckyEggRewardMessage(int clientBucket, int limit)
        {
            this.clientBucket = clientBucket;
            this.limit = limit;
        }

        public int clientBucket { get; private set; }
        public int limit { get; private set; }
        public ISFSArray arrReward { get; private set; }

        protected override string command
        {
            get
            {
                return "get_lucky_egg_rewards";
            }
        }

        protected override ISFSObject createMessage()
        {
            ISFSObject o = SFSObject.NewInstance();
            o.PutInt("b", clientBucket);
            o.PutInt("l", limit);
            return o;
        }

        protected override bool onExtensionResponse(string cmd, ISFSObject o)
        {
            // The reward rows come from the response's "arr" array.
            arrReward = o.GetSFSArray("arr");
            return base.onExtensionResponse(cmd, o);
        }
    }

    public class ClaimLuckyEggRewardMessage : BaseMessageObject
    {
        public ClaimLuckyEggRewardMessage()
        {

        }

        /// <summary>
        /// The given item is sent back to the server wrapped under the "item" key.
        /// </summary>
        public ClaimLuckyEggRewardMessage(ISFSObject item)
        {
            this.item = item;
        }

        public ISFSObject item { get; private set; }

        protected override string command
        {
            get
            {
                return "claim_lucky_egg_reward";
            }
        }

        protected override ISFSObject createMessage()
        {
            ISFSObject o = SFSObject.NewInstance();
            o.PutSFSObject("item", item);
            return o;
        }

        /// <summary>
        /// Adds nothing to the base handling; completion still reaches the callbacks, which
        /// LuckyEggsController forwards to the reward list.
        /// </summary>
        protected override bool onExtensionResponse(string cmd, ISFSObject o)
        {
            return base.onExtensionResponse(cmd, o);
        }
    }

    public class GetLuckyEggLogMessage : BaseMessageObject
    {
        public ISFSArray arrLog;
        public GetLuckyEggLogMessage(int clientBucket, int limit)
        {
            this.clientBucket = clientBucket;
            this.limit = limit;
        }

        public int clientBucket { get; private set; }
        public int limit { get; private set; }        

        protected override string command
        {
            get
            {
                return "get_lucky_egg_log";
            }
        }

        protected override ISFSObject createMessage()
        {
            ISFSObject o = SFSObject.NewInstance();
            o.PutInt("b", clientBucket);
            // Unlike the reward request, this request sends the limit under "limit" rather than
            // "l".
            o.PutInt("limit", limit);
            return o;
        }

        protected override bool onExtensionResponse(string cmd, ISFSObject o)
        {
            // Stored in a public field, unlike the reward request's private-set property.
            arrLog = o.GetSFSArray("arr");
            return base.onExtensionResponse(cmd, o);
        }
    }
}
