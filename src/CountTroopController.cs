/*
 * Adds or removes one player unit of a given id during battle setup, then rebuilds everything that
 * depends on the player's roster. setUnit must be called and Start must have run first, so that
 * the unit id, army type and battle controller are set. Both increase and decrease re-sort
 * myUnits, copy it into myUnitsNextTurn, refresh the layout and unlock the tower layout. They also
 * reinitialise an active war ship, update the unit menu counter, write the new count back to the
 * battle adapter and recompute power.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// class xử lí tăng giảm số lượng troop.
/// </summary>
public class CountTroopController : MonoBehaviour
{
    private int unitId;

    private BattleTurnController battleController;

    private IBattleAdapter battleAdapter
    {
        get
        {
            return battleController.battleDataAdapter;
        }
    }
    private ArmyType armyType;

    public void setUnit(int _unitId)
    {
        unitId = _unitId;
        // The army type is the grouping that quantity limits and counts use.
        armyType = UnitManager.armyTypeOf(unitId);
    }

    // Use this for initialization
    void Start()
    {
        battleController = BattleTurnController.getIns();
    }

    /// <summary>
    /// tăng số lượng unit lên 1.
    /// </summary>
    public void inCrease()
    {
        SoundEffectController.spawn0(SoundType.Button);
        // checkUnitQuantity returns true once the cap is reached, so the notification is shown and
        // nothing spawns.
        if (this.checkUnitQuantity())
        {
            new UnitGainedMaxQuantityNotifycation(armyType).show();
            return;
        }
        else
        {
            // The spawned unit gets the same click and camera-drag handlers that the player's
            // other units use.
            var unit = this.battleController.spawnUnit(unitId, battleController.playerSide, true);

            battleController.insertUnit(unit, null);

            //add hanlder event
            unit.addClickOnUnitHandler();
            unit.addDragMainCameraHandler();
            
            this.battleController.addRevivalUnits();
            
            // myUnitsNextTurn is rebuilt from the sorted list, so it holds the same members in the
            // same order.
            UnitSort.sort(this.battleController.myUnits);
            this.battleController.myUnitsNextTurn.Clear();
            this.battleController.myUnitsNextTurn.AddRange(this.battleController.myUnits);
            this.battleController.updateMyUnitLayout();

            // Runes are applied here to the new unit only.
            unit.applyRune(this.battleController.playerRunes);

            var myTower = battleController.myTower;
            if (myTower != null)
            {
                // The tower's layout lock is cleared before reLayout runs.
                myTower.isLockLayout = false;
            }

            this.battleController.reLayout();
            this.battleController.showBullseyeOnUnit(unit);
            //war ship
            if (WarShipController.getIns().isActive)
            {
                WarShipController.getIns().init();
            }
            //refresh
            UnitMenuController.getIns().changeNum(true);
            this.updateUnitData();

            this.battleController.mathPower();
            this.battleController.battleScoutController.mathPowerBanlance();
        }
    }

    private void updateUnitData()
    {
        // The count is taken per army type, not per unit id, so the adapter receives the total for
        // that type under this unit id.
        var unitCount = this.battleController.count(this.battleController.playerSide, armyType);
        battleAdapter.changeUnit(unitId, unitCount);
    }

    private bool checkUnitQuantity()
    {
        // Returns false only while the current count is below the adapter's cap for the army type.
        // An army type outside the four cases always counts as full. Example: 5 infantry with a
        // cap of 6 returns false, so increase may add a sixth.
        var count = this.battleController.count(this.battleController.playerSide, this.armyType);
        switch (this.armyType)
        {
            case ArmyType.Infantry:
                if (count < this.battleAdapter.infantryUnitMaxQuantity)
                    return false;
                break;

            case ArmyType.Supporter:
                if (count < this.battleAdapter.supporterUnitMaxQuantity)
                    return false;
                break;

            case ArmyType.Skirmisher:
                if (count < this.battleAdapter.skirmisherUnitMaxQuantity)
                    return false;
                break;

            case ArmyType.Cavalry:
                if (count < this.battleAdapter.cavalryUnitMaxQuantity)
                    return false;
                break;
        }
        return true;
    }

    //giảm số lượng unit xuống 1.
    public void decrease()
    {
        SoundEffectController.spawn0(SoundType.Button);
        // When the player has no unit with this id, the click does nothing beyond the sound.
        var tUnit = this.battleController.findFirstUnit(this.unitId, this.battleController.myUnits);
        if (tUnit != null)
        {
            tUnit.removeUserSelectedBulleye();
            this.battleController.removeUnit(tUnit);

            UnitSort.sort(this.battleController.myUnits);
            this.battleController.myUnitsNextTurn.Clear();
            this.battleController.myUnitsNextTurn.AddRange(this.battleController.myUnits);
            this.battleController.updateMyUnitLayout();

            var myTower = battleController.myTower;
            if (myTower != null)
            {
                myTower.isLockLayout = false;
            }
            this.battleController.reLayout();
            // The bullseye is refreshed on the removed unit before Object.Destroy removes its
            // GameObject at the end of the frame.
            this.battleController.showBullseyeOnUnit(tUnit);
            Object.Destroy(tUnit.gameObject);
            //war ship
            if (WarShipController.getIns().isActive)
            {
                WarShipController.getIns().init();
            }

            // The count is taken after removeUnit, so the adapter receives the reduced total.
            this.updateUnitData();

            //refresh
            UnitMenuController.getIns().changeNum(false);

            this.battleController.mathPower();
            this.battleController.battleScoutController.mathPowerBanlance();
        }
    }

}
