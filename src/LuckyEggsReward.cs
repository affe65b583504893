/*
 * Acts as the table data source for lucky egg reward rows. On enable it empties its data and
 * starts a GetLuckyEggsRewardJob with itself as callback, and the job's arrReward then replaces
 * the rows. A chest ending or a completed claim, both forwarded by LuckyEggsController, starts
 * another fetch. Each cell also receives the controller, so a claim made from a row goes back
 * through OnClaimLuckyEggReward.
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

public class LuckyEggsReward : MonoBehaviour, ITableViewDataSource, ICallbackPerform
{
    public LuckyEggRewardItem m_cellPrefab;
    public TableView m_tableView;

    public ISFSArray arrData;
    /// <summary>
    /// Same pattern as the log list: the first result only sets the data source, and later results
    /// also call ReloadData.
    /// </summary>
    private bool init;

    public LuckyEggsController controller;

    private void OnEnable()
    {
        arrData = SFSArray.NewInstance();
        OnGetLuckyEggReward();
    }

    public void OnGetLuckyEggReward()
    {
        GetLuckyEggsRewardJob j = new GetLuckyEggsRewardJob();
        j.addCallback(this);
    }

    public void perform(object o)
    {
        if (o is GetLuckyEggsRewardJob)
        {
            arrData = ((GetLuckyEggsRewardJob)o).arrReward;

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
            OnGetLuckyEggReward();
        }
        else if (o is LuckyEggsMessages.ClaimLuckyEggRewardMessage)
        {
            // A completed claim refetches the whole list, so claimed rows reflect the server's new
            // state.
            OnGetLuckyEggReward();
        }        
    }

    private void OnClaimLuckyEggRewardMessageCompleted(LuckyEggsMessages.ClaimLuckyEggRewardMessage t)
    {
        OnGetLuckyEggReward();
    }

    public int GetNumberOfRowsForTableView(TableView tableView)
    {
        return arrData.Count;
    }

    public float GetHeightForRowInTableView(TableView tableView, int row)
    {
        // Every reward row has a fixed height of 55, shorter than the log rows.
        return 55;
    }

    public TableViewCell GetCellForRowInTableView(TableView tableView, int row)
    {
        LuckyEggRewardItem cell = tableView.GetReusableCell(m_cellPrefab.reuseIdentifier) as LuckyEggRewardItem;
        if (cell == null)
        {
            cell = Instantiate(m_cellPrefab);
        }
        // The controller is handed to each cell, together with its row data and index.
        cell.setData(arrData.GetSFSObject(row), row, controller);

        return cell;
    }

    public void getMoreData()
    {

    }
}
