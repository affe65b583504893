/*
 * Lazily created singleton holding the unit types of the player's current formation. The list is
 * first read from the "unitsuse" object in RuntimeCenterData.myUse and is replaced from
 * battle-start data. unitTypes hands out a copy so callers cannot change the stored list, and
 * OnconnectionLost drops the instance so the next access rebuilds it.
 */
using System;
using System.Collections.Generic;
using Sfs2X.Entities.Data;

public class MyCurrentUnitController
{
    private static MyCurrentUnitController ins;

    public static MyCurrentUnitController instance
    {
        get
        {
            if (ins == null)
            {
                ins = new MyCurrentUnitController();
            }
            return ins;
        }
    }

    private List<int> _unitTypes;

    public List<int> unitTypes
    {
        get { return new List<int>(_unitTypes); }
    }

    private MyCurrentUnitController()
    {
        _unitTypes = new List<int>();
        var unitsuse = RuntimeCenterData.myUse.GetSFSObject("unitsuse");
        foreach (var s in unitsuse.GetKeys())
        {
            var utype = unitsuse.GetInt(s);
            var shipId = BuildingManager.getWarshipIdByUnitType(utype);
            // Keeps a type only when its key equals the warship id that BuildingManager returns
            // for that type.
            if (s.Equals(shipId.ToString()))
            {
                _unitTypes.Add(utype);
            }
        }
    }

    public void updateCurrentUnitStartBattle(ISFSObject data)
    {
        _unitTypes.Clear();
        foreach (var key in data.GetKeys())
        {
            var uid = int.Parse(key);
            _unitTypes.Add(UnitManager.getType(uid));
        }
    }

    public void OnconnectionLost()
    {
        _unitTypes.Clear();
        ins = null;
    }
}
