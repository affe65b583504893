/*
 * Estimates the diamond price of finishing reinforcement early. One path turns the remaining time
 * of each army-type reinforcement queue into diamonds. The other prices replacing casualties at
 * once: a gold cost converted to diamonds, plus the training time of casualties not already
 * queued. Both read the shared ReinforcementController singleton and keep snapshots. Boost results
 * change only after update is called, and instant results change only when a new calculator is
 * built.
 */
using Sfs2X.Entities.Data;

public class ReinforcementBoostAllCalculator
{
    /// <summary>
    /// One calculator per army type, in the order the constructor sets; getDiamonds only sums them,
    /// so the order does not change the result.
    /// </summary>
    private ReinforcementBoostCalculator[] rs;

    public ReinforcementBoostAllCalculator()
    {
        rs = new ReinforcementBoostCalculator[4];
        rs[0] = new ReinforcementBoostCalculator(ArmyType.Infantry);
        rs[1] = new ReinforcementBoostCalculator(ArmyType.Supporter);
        rs[2] = new ReinforcementBoostCalculator(ArmyType.Skirmisher);
        rs[3] = new ReinforcementBoostCalculator(ArmyType.Cavalry);
    }

    /// <summary>
    /// Refreshes every queue snapshot; call it before getDiamonds whenever queue time may have
    /// moved on.
    /// </summary>
    public void update()
    {
        for (int i = 0; i < rs.Length; i++)
        {
            rs[i].update();
        }
    }

    public int getDiamonds()
    {
        int diamonds = 0;
        for (int i = 0; i < rs.Length; i++)
        {
            diamonds += rs[i].getDiamonds();
        }

        return diamonds;
    }
}

public class ReinforcementBoostCalculator
{
    private BaseReinforcement b;
    private long time;

    /// <summary>
    /// The constructor takes a first snapshot, so getDiamonds gives a real value without a separate
    /// update call.
    /// </summary>
    public ReinforcementBoostCalculator(ArmyType armyType)
    {
        b = ReinforcementController.instance.reinforceList.getReinforcementQueue(armyType);
        update();
    }

    public void update()
    {
        // The value is treated as milliseconds, since getDiamonds passes it to
        // exchangeMiliSecond2Diamond.
        time = b.countReinforcementTime();
    }

    public int getDiamonds()
    {
        return GameUtils.exchangeMiliSecond2Diamond(time);
    }

    public long getTime()
    {
        return time;
    }
}

public class ReinforcementInstantAllCalculator
{
    private UnitPriceCalculator unitPriceCalculator;
    private ReinforcementInstantCalculator[] ri;

    public ReinforcementInstantAllCalculator()
    {
        ri = new ReinforcementInstantCalculator[4];
        ri[0] =
            new ReinforcementInstantCalculator(ReinforcementController.instance.casualties.infantries);
        ri[1] =
            new ReinforcementInstantCalculator(ReinforcementController.instance.casualties.suppoters);
        ri[2] =
            new ReinforcementInstantCalculator(ReinforcementController.instance.casualties.skirmishers);
        ri[3] =
            new ReinforcementInstantCalculator(ReinforcementController.instance.casualties.cavalries);
        unitPriceCalculator = new UnitPriceCalculator();
    }

    public int getGoldFee()
    {
        return unitPriceCalculator.getGoldFee();
    }

    public int getGoldTotal()
    {
        return unitPriceCalculator.getTotalGolds();
    }

    public int getDiamond()
    {
        // The gold total is converted to diamonds first, then the time-based diamonds of the four
        // casualty groups are added to it.
        int diamond = GameUtils.exchangeGold2Diamond(unitPriceCalculator.getTotalGolds());
        return diamond + ri[0].getDiamonds() + ri[1].getDiamonds() + ri[2].getDiamonds() + ri[3].getDiamonds();
    }
}

public class ReinforcementInstantCalculator
{
    private ISFSObject casualties;
    private long totalTime;

    public ReinforcementInstantCalculator(ISFSObject casualties)
    {
        // The JSON round trip gives a private copy, so clean can rewrite and remove keys without
        // touching the controller's casualty data.
        this.casualties = SFSObject.NewFromJsonData(casualties.ToJson());
        clean();
    }

    /// <summary>
    /// Each key is a unit type. Units already queued for a type are subtracted from its casualties,
    /// and types left with nothing are dropped. Example: 10 casualties, 4 queued and a train time
    /// of 30 leave 6 units and add 6*30*1000 = 180000 ms. Because it runs only once, from the
    /// constructor, totalTime is fixed for the object's life.
    /// </summary>
    private void clean()
    {
        ReinforcementController rc = ReinforcementController.instance;
        string[] ks = casualties.GetKeys();

        int leftUnitInQueue = 0;
        int type = 0;
        for (int i = 0; i < ks.Length; i++)
        {
            type = int.Parse(ks[i]);
            leftUnitInQueue = casualties.GetInt(ks[i]) - rc.reinforceList.countUnitInQueue(type);
            if (leftUnitInQueue > 0)
            {
                casualties.PutInt(ks[i], leftUnitInQueue);
                // The cast to long comes before the multiplications, so train time times count
                // times 1000 cannot overflow int.
                totalTime += (long)UnitManager.instance.getTrainTimeByUnitType(type)*leftUnitInQueue*1000;
                
            }
            else
            {
                casualties.RemoveElement(ks[i]);
            }
        }
    }

    public int getDiamonds()
    {
        return GameUtils.exchangeMiliSecond2Diamond(totalTime);
    }
}
