/*
 * Lazily created singleton that owns the Casualties and ReinforcementQueueList and routes
 * reinforcement server traffic to them. stateReinforce tracks the first load. isHandleReinforce
 * sends get_reinforcement once and returns false until the reply arrives, and a lost connection
 * resets the state so the next call requests again. An update_reinforcement reply goes to the
 * queue list and refreshes the price in an open ReinforceDialog.
 */
using UnityEngine;
using Sfs2X.Entities.Data;
using System;
using Sfs2X.Entities;

public class ReinforcementController
{

    private static ReinforcementController _instance;

    public static ReinforcementController instance {
        get {
            if (_instance == null) {
                _instance = new ReinforcementController ();
            }
            return _instance;
        }
    }

    private ReinforcementController ()
    {
        casualties = new Casualties ();
        reinforceList = new ReinforcementQueueList ();
    }

    //CASUALTIES

    public Casualties casualties { get; private set; }

    //REINFORCEMENT

    public ReinforcementQueueList reinforceList { get; private set; }

    //COMMON

    private int stateReinforce = 0;

    /// <summary>
    /// State 0 means not requested, 1 means waiting for the reply and 2 means loaded; only state 2
    /// returns true.
    /// </summary>
    public bool isHandleReinforce ()
    {
        if (stateReinforce == 0) {
            //request queue
            requestReinforcementQueueFromServer ();
            stateReinforce = 1;
            return false;
        } else if (stateReinforce == 1) {
            return false;
        } else {

            return true;
        }

    }


    //request
    private void requestReinforcementQueueFromServer ()
    {
        ISFSObject obj = SFSObject.NewInstance ();
        SmartFoxConnection.send ("get_reinforcement", obj, null);
    }


    public void onConnectionLost ()
    {
        reinforceList.onConnectionLost ();
        stateReinforce = 0;
    }

    //on response
    public void onExtensionResponse (string cmd, ISFSObject data)
    {
        if ("get_reinforcement".Equals (cmd)) {
            handleGetReinforce (data);
        }else if("update_reinforcement".Equals(cmd))
        {
            reinforceList.handleUpdateQueue(data);
            ReinForceDialog dialog = UnityEngine.Object.FindObjectOfType<ReinForceDialog>();
            if (dialog != null) {
                dialog.updateUnitPriceCaculator();
            }
        }
    }


    /// <summary>
    /// The state becomes loaded even for an empty reply, which leaves counts and queues as they
    /// were.
    /// </summary>
    private void handleGetReinforce (ISFSObject data)
    {
        stateReinforce = 2;
        if (data.GetKeys ().Length > 0) {
            casualties.handleGetReinforce (data);
            reinforceList.handleGetReinforce (data);
        }
    }


    public void updateMe ()
    {

        reinforceList.updateMe ();

    }

}
