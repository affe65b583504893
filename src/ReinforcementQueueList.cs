/*
 * Holds one BaseReinforcement per army type and passes server queue data and per-frame ticks to
 * them. Server messages carry each army's queue as JSON strings plus the server's current time.
 * createQueueObject parses the strings, and the matching BaseReinforcement rebuilds its queue from
 * them. dic serves lookups by army type, while array drives the loops over all four.
 */
using UnityEngine;
using System.Collections.Generic;
using Sfs2X.Entities.Data;

public class ReinforcementQueueList {

	Dictionary<int, BaseReinforcement> dic;

	public ReinforcementQueueList()
	{
		// This order (infantry, supporter, skirmisher, cavalry) differs from the order in
		// Casualties. Lookups go through dic, so only the order of ticks and sends follows this
		// array.
		array = new BaseReinforcement[4];

		array[0] = new BaseReinforcement(ArmyType.Infantry);
		array[1] = new BaseReinforcement(ArmyType.Supporter);
		array[2] = new BaseReinforcement(ArmyType.Skirmisher);

		array[3] = new BaseReinforcement (ArmyType.Cavalry);

		dic = new Dictionary<int, BaseReinforcement>();
		dic.Add((int)ArmyType.Infantry, array[0] );
		dic.Add((int)ArmyType.Supporter , array[1]);
		dic.Add((int)ArmyType.Skirmisher , array[2]);
		dic.Add((int)ArmyType.Cavalry , array[3]);
	}

	BaseReinforcement[] array;

	public BaseReinforcement infantry {
		get {
			return dic [ (int)ArmyType.Infantry];
		}
	}
	public BaseReinforcement supporter {
		get {
			return dic [ (int)ArmyType.Supporter];
		}
	}
	public BaseReinforcement skirmisher{
		get {
			return dic [ (int)ArmyType.Skirmisher];
		}
	}
	
	public BaseReinforcement cavalry {
		get {
			return dic [ (int)ArmyType.Cavalry ];
		}
	}

	public BaseReinforcement getReinforcementQueue(ArmyType t)
	{
		return dic [(int) t ];
	}

    public void handleGetReinforce(ISFSObject data)
    {
        //get current time
        long currentTimeServerReturn = data.GetLong("current");

        //warning: if queue is null -> nullpointer
        string[] infantryQueue = data.GetUtfStringArray("inf");
        string[] supporterQueue = data.GetUtfStringArray("sup");
        string[] skirmisherQueue = data.GetUtfStringArray("ski");
		string[] cavalryQueue = data.GetUtfStringArray ("cav");

        // All four queues are rebuilt against the same server time.
        infantry.addServerData(currentTimeServerReturn, createQueueObject(infantryQueue));
        supporter.addServerData(currentTimeServerReturn, createQueueObject (supporterQueue));
        skirmisher.addServerData(currentTimeServerReturn, createQueueObject (skirmisherQueue));
        cavalry.addServerData(currentTimeServerReturn, createQueueObject (cavalryQueue));


    }


    /// <summary>
    /// Only the first of inf, sup, ski and cav found is applied, so one message changes one army's
    /// queue; updateQueue may still ignore it if the length differs.
    /// </summary>
    public void handleUpdateQueue(ISFSObject data)
    {
        //get current time
        //warning: if queue is null -> nullpointer
        long currentTimeServerReturn = data.GetLong("current");

		if (data.ContainsKey ("inf")) {
            string[] infantryQueue = data.GetUtfStringArray("inf");
            infantry.updateQueue(currentTimeServerReturn, createQueueObject(infantryQueue));
        } else if (data.ContainsKey("sup"))
        {
            string[] supporterQueue = data.GetUtfStringArray("sup");
            supporter.updateQueue(currentTimeServerReturn, createQueueObject (supporterQueue));
        } else if (data.ContainsKey("ski"))
        {
            string[] skirmisherQueue = data.GetUtfStringArray("ski");
            skirmisher.updateQueue(currentTimeServerReturn, createQueueObject (skirmisherQueue));
        } else if (data.ContainsKey ("cav")) {
			string[] cavalryQueue = data.GetUtfStringArray("cav");
			cavalry.updateQueue(currentTimeServerReturn, createQueueObject (cavalryQueue));
		}

    }


    /// <summary>
    /// Keeps the server's order, which BaseReinforcement treats as sorted by finish time.
    /// </summary>
    private List<ISFSObject> createQueueObject(string[] json) 
	{
		List<ISFSObject> l = new List<ISFSObject>();
		ISFSObject o = null;
		for (int i = 0; i < json.Length; i++) 
		{
			o = SFSObject.NewFromJsonData(json[i]);
			l.Add(o);
		}
		return l;
    }

    public void updateMe()
    {
        //update all reinforcement
        for (int i = 0; i < array.Length; i++)
        {
            array[i].updateMe();
        }
    }

    //count unit in queue
    public int countUnitInQueue(int unitType)
    {
		// Counts waiting and running items of the unit type in its army's queue.
		ArmyType armyType = UnitManager.getArmyTypeByUnitType (unitType);
        BaseReinforcement queue = getReinforcementQueue(armyType);
	
		return queue.countUnitInQueue (unitType);
    }

    public void onConnectionLost()
    {
        for (int i = 0; i < array.Length; i++) {
            array[i].onConnectionLost();
        }
    }
    /// <summary>
    /// Sends each army's pending gold delta along with its full queue, the running item included.
    /// </summary>
    public void updateAllQueueToServer()
    {
        for (int i = 0; i < array.Length; i++)
        {
            array[i].checkSendToServer();
        }
    }
}
