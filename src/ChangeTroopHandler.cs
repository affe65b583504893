/*
 * Button component that swaps one battle unit choice for another. setUnit stores the old id, the
 * new id and the menu kind, and click applies the change through the battle turn controller
 * according to that kind. Hero, gate and tower menus replace directly. Other kinds replace troops
 * only when the two ids map to different unit types. The tutorial flow is notified after every
 * click that has a new id.
 */
using UnityEngine;

/// <summary>
/// class được sử dụng gang button new unit, mỗi button
/// new unit sẽ chứa class này.
/// 
/// class bao gồm các thông tin về unit cũ và mới => để xử lý openDropDown new unit.
/// </summary>
public class ChangeTroopHandler : MonoBehaviour
{
    private int oldUnitId;

    private int newUnitId;

    private int unitSize;

    [Header("Unit đang dc user chọn.")]
    public UnitMenuController.UnitMenuType unitMenuType;

    private BattleTurnController battleController
    {
        get
        {
            return BattleTurnController.getIns();
        }
    }
    private IBattleAdapter battleAdapter
    {
        get
        {
            return battleController.battleDataAdapter;
        }
    }

    public void click()
    {
        SoundEffectController.spawn0(SoundType.Button);
        // A zero new id means no replacement was assigned, so the click only plays the sound and
        // the tutorial is not notified.
        if (newUnitId == 0)
        {
            return;
        }

        if (unitMenuType == UnitMenuController.UnitMenuType.hero)
        {
            //change heroId
            battleController.changeHero(this.oldUnitId, this.newUnitId);
        }
        else if (unitMenuType == UnitMenuController.UnitMenuType.gate)
        {
            //change gate
            battleController.changeGate(this.newUnitId);
        }
        else if (unitMenuType == UnitMenuController.UnitMenuType.tower)
        {
            //change tower
            battleController.changeTower(this.newUnitId);
        }
        else if (UnitManager.getType(this.oldUnitId) != UnitManager.getType(this.newUnitId))
        {
            //change troop.
            if (allowChangeUnitQuantity)
            {
                // When quantity may change, the new troop takes over as many units as the player's
                // side currently has of the old unit's army type.
                var armyType = UnitManager.armyTypeOf(this.oldUnitId);
                var count = battleController.count(this.mySide, armyType);
                battleController.changeTroop(oldUnitId, newUnitId, count);
            }
            else
            {
                // Otherwise the count is read from the adapter's player unit table, keyed by the
                // new id as a string.
                var data = this.battleAdapter.playerUnits;
                var count = data.GetInt(newUnitId.ToString());
                battleController.changeTroop(oldUnitId, newUnitId, count);
            }
        }
        // This also runs when the troop branch changed nothing because both ids share a type.
        TutorialFlowController.Instance.onBattleTroopChanged(this.battleAdapter.landId, this.battleAdapter.battleType);
    }

    private bool allowChangeUnitQuantity
    {
        get
        {
            return this.battleAdapter.allowChangeUnitQuantity;
        }
    }

    private UnitSide mySide
    {
        get
        {
            return battleController.playerSide;
        }
    }

    public void setUnit(int oldUnitId, int newUnitId, UnitMenuController.UnitMenuType unitMenu)
    {
        this.unitMenuType = unitMenu;
        this.oldUnitId = oldUnitId;
        this.newUnitId = newUnitId;
    }
}
