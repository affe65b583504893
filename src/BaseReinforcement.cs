/*
 * Keeps one army type's reinforcement queue on the client: one running item plus the waiting
 * items, rebuilt from server queue data and advanced by a per-frame tick. Server entries arrive
 * through addServerData or updateQueue and become ReinforcementObject items with client-clock
 * start and finish times, and the head is promoted to current and timed. Player actions edit the
 * queue, adjust counts through ReinforcementController's Casualties, and build up gold and diamond
 * deltas. SendQueueToServer or checkSendToServer sends those deltas with the queue as
 * update_reinforcement and resets them to zero.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Sfs2X.Entities.Data;

public class BaseReinforcement
{

    /// <summary>
    /// Pending gold delta: costs are subtracted and refunds added. It is sent and zeroed by
    /// SendQueueToServer or checkSendToServer, so a cost charged while a unit is running waits for
    /// a later send.
    /// </summary>
    private int goldChange = 0;
    /// <summary>
    /// Pending diamond delta, only made more negative here; SendQueueToServer sends and clears it
    /// only when it is below zero.
    /// </summary>
    private int diamondChange = 0;
    public BaseReinforcement(ArmyType armyType)
    {
        this.armyType = armyType;
    }

    //queue trên client chua bao gồm đơn vị đang tuyển
    private List<ReinforcementObject> clientQueue = new List<ReinforcementObject>();

    /// <summary>
    /// Returns the live list, not a copy, and updateDataFormServer appends through it.
    /// removeReinforceInClientQueue replaces the list instance, so a reference fetched earlier
    /// stops tracking the queue.
    /// </summary>
    public List<ReinforcementObject> queue
    {

        get
        {
            return clientQueue;
        }
    }

    public bool isRunning
    {

        get
        {
            return currentReinforcement != null;
        }
    }

    public ArmyType armyType { get; private set; }

    /// <summary>
    /// The running item is taken out of clientQueue when promoted, so this item plus the queue
    /// together make up the whole queue.
    /// </summary>
    public ReinforcementObject currentReinforcement { get; private set; }


    /// <summary>
    /// Applies the initial server queue unconditionally, discarding all client state.
    /// </summary>
    public void addServerData(long serverStartTime, List<ISFSObject> sortedList)
    {
        updateDataFormServer(serverStartTime, sortedList);
    }


    /// <summary>
    /// Applies server data only when its length equals waiting plus running items; with two waiting
    /// and one running, a three-entry list is applied and any other length is ignored.
    /// </summary>
    public void updateQueue(long serverStartTime, List<ISFSObject> sortedList)
    {
        int expectedCount = clientQueue.Count;

        if (currentReinforcement != null)
        {
            expectedCount++;
        }

        if (expectedCount == sortedList.Count)
        {
            updateDataFormServer(serverStartTime, sortedList);
        }
    }

    /// <summary>
    /// Lays the server entries end to end on the client clock, starting at the client's current
    /// time; each entry lasts its finish minus the previous finish. With server current 1000,
    /// client now 5000 and finishes 900, 1300 and 1800, the 900 entry becomes a count decrement,
    /// the 1300 entry runs 5000–5300 and the 1800 entry runs 5300–5800.
    /// </summary>
    private void updateDataFormServer(long serverStartTime, List<ISFSObject> sortedList)
    {
        // Clearing first means an empty list leaves nothing running or waiting.
        cleanQueueBeforeGetServerData();

        if (sortedList.Count > 0)
        {
            long startTime = GameUtils.getCurrentTimeJava();
            long finishTime = serverStartTime;
            long finishTimeClient = startTime;

            ISFSObject jsonData = null;
            int unitTypeId = 0;
            long uftl = 0;
            long startTimeClient = 0, timeupd = 0, timeremain = 0;
            ISFSObject returnCasualtyObj = SFSObject.NewInstance();
            for (int i = 0; i < sortedList.Count; i++)
            {

                jsonData = sortedList[i];
                unitTypeId = jsonData.GetInt("uti");
                uftl = jsonData.GetLong("uftl");
                // serverStartTime is overwritten below with the previous live entry's finish, so
                // after the first live entry this compares against that finish rather than the
                // server's current time.
                if (uftl <= serverStartTime)
                {
                    // A finished entry is not queued; its unit type gets -1, one more for each
                    // repeat of that type.
                    returnCasualtyObj = addCasualtytoISFSObject(returnCasualtyObj, unitTypeId.ToString());
                    continue;
                }

                startTime = finishTimeClient;
                serverStartTime = finishTime;
                timeupd = uftl;
                timeremain = timeupd - serverStartTime;
                startTimeClient = startTime;
                finishTimeClient = startTimeClient + timeremain;
                finishTime = timeupd;

                queue.Add(new ReinforcementObject(unitTypeId, uftl, startTime, finishTimeClient));
            }
            // The decrements are applied and the trimmed queue is sent back, carrying any pending
            // deltas.
            if(returnCasualtyObj.GetKeys().Length > 0)
            {
                ReinforcementController.instance.casualties.updateCasualties(returnCasualtyObj);
                SendQueueToServer();
            }
            startReinforcementFromDataServer();
        }
    }
    /// <summary>
    /// Counts down per unit type key, starting at -1, so three calls for one type leave -3; the
    /// object is changed in place and returned.
    /// </summary>
    private ISFSObject addCasualtytoISFSObject(ISFSObject casualty, string unitTypeId)
    {
        int value = -1;
        if (casualty.ContainsKey(unitTypeId))
        {
            value = casualty.GetInt(unitTypeId);
            value--;
            casualty.RemoveElement(unitTypeId);
        }
        casualty.PutInt(unitTypeId, value);
        return casualty;
    }

    private void cleanQueueBeforeGetServerData()
    {
        clientQueue.Clear();
        currentReinforcement = null;
    }

    /// <summary>
    /// Does nothing when an item is running or the queue is empty. updateMe does not promote the
    /// next item, so after a finish the next one starts only when server data comes through
    /// updateDataFormServer.
    /// </summary>
    public void startReinforcementFromDataServer()
    {
        if (!isRunning)
        {
            if (clientQueue.Count > 0)
            {
                ReinforcementObject tmp = clientQueue[0];
                currentReinforcement = tmp;
                clientQueue.RemoveAt(0);
                tmp.changeToCurrent();
            }
        }
    }

    /// <summary>
    /// When the running item finishes, its unit type gets -1 and the slot is cleared. The remaining
    /// queue, without the finished item, is then sent with any pending deltas.
    /// </summary>
    public void updateMe()
    {
        if (currentReinforcement != null)
        {
            currentReinforcement.updateMe();
            if (currentReinforcement.isFinish)
            {
                //vao day tuong la finish r
                ISFSObject o = SFSObject.NewInstance();
                o.PutInt(currentReinforcement.unitTypeId.ToString(), -1);
                ReinforcementController.instance.casualties.updateCasualties(o);
                currentReinforcement = null;

                SendQueueToServer();
            }
        }
    }


    /// <summary>
    /// Only the running item is dropped; waiting items stay until server data replaces them.
    /// </summary>
    public void onConnectionLost()
    {
        if (currentReinforcement != null)
        {
            currentReinforcement = null;
        }
    }

    //########################
    // controll
    //########################
    public void addQueue(ReinforcementObject item, int diamond = 0)
    {
        // With auto reinforce on for the current user, the item is never queued. Its train cost is
        // charged, the unchanged queue is sent and its unit type's count drops by one at once.
        if (UserController.getAutoReinforceBool(SmartFoxConnection.getMe()))
        {
            goldChange -= UnitManager.instance.getTrainCostUnitType(item.unitTypeId);
            SendQueueToServer();
            ISFSObject o = SFSObject.NewInstance();
            o.PutInt(item.unitTypeId.ToString(), -1);
            ReinforcementController.instance.casualties.updateCasualties(o);
        }
        else
        {
                clientQueue.Add(item);
                if (diamond > 0)
                {
                    // A diamond payment records the diamonds and subtracts the user's whole gold
                    // balance from UserController, then sends at once.
                    diamondChange -= diamond;
                    goldChange -= UserController.getUserGold(SmartFoxConnection.getMe());
                    SendQueueToServer();
                }
                else
                {
                    // A gold payment sends only when nothing is running; otherwise the cost stays
                    // in goldChange.
                    goldChange -= UnitManager.instance.getTrainCostUnitType(item.unitTypeId);
                    if(currentReinforcement == null){
                        SendQueueToServer();
                    }
                }
        }
    }
    
    
    /// <summary>
    /// Refunds the train cost first. If the item was already sent, the other waiting items are
    /// rebuilt as unsent objects with zero times, so they go out with uftl 0. Cancelling the
    /// running item keeps every waiting item.
    /// </summary>
    public void removeReinforceInClientQueue(ReinforcementObject item)
    {
        goldChange += UnitManager.instance.getTrainCostUnitType(item.unitTypeId);
        if (item.isNotSendToServer)
        {
            clientQueue.Remove(item);
        }
        else{
            if(item.isCurrent){
                currentReinforcement = null;
                List<ReinforcementObject> listReorder = new List<ReinforcementObject>();
                for(int i = 0; i < clientQueue.Count; i++){
                    listReorder.Add(ReinforcementObject.NewInstance(clientQueue[i].unitTypeId, true));
                }
                clientQueue = new List<ReinforcementObject>(listReorder);
            }
            else{
                clientQueue.Remove(item);
                List<ReinforcementObject> listReorder = new List<ReinforcementObject>();
                for(int i = 0; i < clientQueue.Count; i++){
                    listReorder.Add(ReinforcementObject.NewInstance(clientQueue[i].unitTypeId, true));
                }
                clientQueue = listReorder;
            }
        }
        if(currentReinforcement == null)
        {
            SendQueueToServer();
        }
    }

    /// <summary>
    /// Sends only when a gold delta is pending, with the running item at the front of a copied
    /// queue; diamondChange is not read here.
    /// </summary>
    public void checkSendToServer()
    {
        if(goldChange != 0){
            List<ReinforcementObject> cloneQueue = new List<ReinforcementObject>(clientQueue);
            if(currentReinforcement != null){
                cloneQueue.Insert(0, currentReinforcement);
            }
            int goldChangeTmp = goldChange;
            goldChange = 0;
            requestUpdateReinforcementQueueToServer(armyType, cloneQueue, goldChangeTmp);
        }
    }

    /// <summary>
    /// The message holds army_type, the queue entries, gold, and diamond only when the diamond
    /// delta is negative.
    /// </summary>
    private void requestUpdateReinforcementQueueToServer(ArmyType armyType, List<ReinforcementObject> reinforcementList, int goldChange, int diamondChange = 0)
    {
        ISFSArray tmpArr = SFSArray.NewInstance();
        for (int i = 0; i < reinforcementList.Count; i++)
        {
            tmpArr.AddSFSObject(reinforcementList[i].toSFSObject());
        }

        ISFSObject obj = SFSObject.NewInstance();
        obj.PutInt("army_type", (int)armyType);
        obj.PutSFSArray("queue", tmpArr);
        obj.PutInt("gold", goldChange);

        if (diamondChange < 0) 
        {
            obj.PutInt("diamond", diamondChange);
        }

        SmartFoxConnection.send("update_reinforcement", obj, null);
    }

    /// <summary>
    /// Zeroes both accumulators before sending clientQueue, which never holds the running item.
    /// </summary>
    private void SendQueueToServer()
    {
        int gold = goldChange;
        goldChange = 0;

        if(diamondChange < 0){
            int diamond = diamondChange;
            diamondChange = 0;
            requestUpdateReinforcementQueueToServer(armyType, clientQueue, gold, diamond);
        }
        else{
            requestUpdateReinforcementQueueToServer(armyType, clientQueue, gold);
        }
    }

    /// <summary>
    /// Every waiting unit and the running one add -1 to their type's count, both are cleared, and
    /// the empty queue is sent with the diamond delta.
    /// </summary>
    public void boostQueue(int diamond)
    {
        ISFSObject casualties = SFSObject.NewInstance();

        for(int i = 0;i<clientQueue.Count;i++){
            casualties = addCasualtytoISFSObject(casualties, clientQueue[i].unitTypeId.ToString());
        }
        if(currentReinforcement != null){
            casualties = addCasualtytoISFSObject(casualties, currentReinforcement.unitTypeId.ToString());
            currentReinforcement = null;
        }
        ReinforcementController.instance.casualties.updateCasualties(casualties);
        clientQueue.Clear();
        diamondChange -= diamond;
        SendQueueToServer();
    }

    /// <summary>
    /// The whole batch's gold is charged up front, whichever branch follows.
    /// </summary>
    public void reinforceAll(List<ReinforcementObject> list,int gold, int diamond)
    {
        goldChange -= gold;
        if(UserController.getAutoReinforceBool(SmartFoxConnection.getMe()))
        {
            ReinforcementController.instance.casualties.updateCasualties(exchangeListToCasualtySFSObject(list));
        }
        else{
                for (int i = 0; i < list.Count; i++)
                {
                    clientQueue.Add(list[i]);
                }
        }
        // A diamond payment sends now; a gold-only batch sends only when nothing is running.
        if(diamond > 0){
            diamondChange -= diamond;
            SendQueueToServer();
        }
        else{
            //start reinforce
            if(currentReinforcement == null)
            {
                SendQueueToServer();
            }
        }
    }
    /// <summary>
    /// Groups items by unit type into negative counts: two items of one type and one of another
    /// give -2 and -1.
    /// </summary>
    private ISFSObject exchangeListToCasualtySFSObject(List<ReinforcementObject> list){
        ISFSObject casualties = SFSObject.NewInstance();
        ReinforcementObject unit = null;
        for(int j = 0; j < list.Count; j++)
        {
            unit = list[j];
            int unitValue = 0;
            if (casualties.ContainsKey(unit.unitTypeId.ToString()))
            {
                unitValue = casualties.GetInt(unit.unitTypeId.ToString());
            }
            casualties.PutInt(unit.unitTypeId.ToString(), unitValue - 1);
        }
        return casualties;
    }

    public int countUnitInQueue(int unitType)
    {

        int count = 0;

        for (int i = 0; i < clientQueue.Count; i++)
        {
            if (clientQueue[i].unitTypeId == unitType)
            {
                count++;
            }
        }

        if (currentReinforcement != null && currentReinforcement.unitTypeId == unitType)
        {
            count++;
        }

        return count;
    }

    /// <summary>
    /// Total wait in milliseconds: UnitManager's train time times 1000 for each waiting item, plus
    /// the running item's remaining seconds. Two waiting 30-second items with 12 seconds left on
    /// the running one give 72000.
    /// </summary>
    public long countReinforcementTime()
    {
        long waitTime = 0, trainTime = 0;
        ReinforcementObject unit = null;
        for (int i = clientQueue.Count - 1; i > -1; i--)
        {
            unit = clientQueue[i];
            trainTime = UnitManager.instance.getTrainTimeByUnitType(unit.unitTypeId) * 1000;
            waitTime += trainTime;
        }
        if (currentReinforcement != null)
        {
            waitTime += ((long)currentReinforcement.timer.remainTimeInSecond) * 1000;
        }
        return waitTime;
    }

}
