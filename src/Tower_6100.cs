/*
 * Tower shot that aims its projectile at a chosen enemy's position rather than at the unit itself.
 * findTarget tries the middle alive Skirmisher, then the middle alive Supporter, then a random
 * target, and ends the turn when none exists. The chosen position goes into endPoint and target is
 * cleared. runSkill also shows the fury banner for one second.
 */
using UnityEngine;
using System.Collections.Generic;
using Sfs2X.Entities.Data;


public class Tower_6100 : SkirmisherTargetBaseSkill
{

    public Tower_6100()
    {
    }
    public override void setUnitData(ISFSObject unitData)
    {
        base.setUnitData(unitData);
        this.projectile = ProjectileSpawnController.Projectiles.Projectile6100;
        // The radius comes from the unit data's string form; float.Parse throws if that string is
        // not a number.
        radius = float.Parse(unitData.GetData("radius").Data.ToString());
    }

    public override void runSkill()
    {
        base.runSkill();
        FurySkillShowingController.show0(unit, false);
        // Invoke looks up endShow by name, so renaming that method stops the banner from closing.
        this.Invoke("endShow", 1f);
    }
    void endShow()
    {
        FurySkillShowingController.endShow0(unit);
    }

    public override void animatorAttackCallBackEventForSound(int unitAnim)
    {
        if (this.isInSkill && unitAnim == 5)
        {
            unit.addSoundFX(SoundType.Gunshot);
        }
    }

    public override void findTarget()
    {
        getTarget(ArmyType.Skirmisher);
        if (target == null)
        {
            getTarget(ArmyType.Supporter);
            if (target == null)
            {
                // Overwrites findTargetType, so the random search setting stays on this skill
                // after the call.
                findTargetType = FindTargetType.FindRandomTarget;
                FindTargetController.getIns().findTarget(unit, ref target, findTargetType);
                if (target == null)
                {
                    notifyOutOfSkillInTurn0();
                }
                else
                {
                    setEndPoint();
                }
            }
            else
            {
                setEndPoint();
            }
        }
        else
        {
            setEndPoint();
        }
    }

    void getTarget(ArmyType armyType)
    {
        // The enemy side is the opposite of the unit's; alive units from it are filtered by army
        // type.
        UnitSide enemySide = this.unit.unitSide == UnitSide.Left ? UnitSide.Right : UnitSide.Left;
        List<UnitV2> listUnitToCheck = battleTurnController.getAliveUnitBySide(enemySide, true);
        List<UnitV2> enemy = new List<UnitV2>();
        for (int i = 0; i < listUnitToCheck.Count; i++)
        {
            if (listUnitToCheck[i].armyType == armyType)
            {
                enemy.Add(listUnitToCheck[i]);
            }
        }
        if (enemy.Count > 0)
        {
            // Takes the middle entry of the filtered list; 5 matches pick index 2, and 4 matches
            // also pick index 2.
            target = enemy[enemy.Count / 2];
        }else
        {
            target = null;
        }
    }

    void setEndPoint()
    {
        endPoint = target.myTransform.position;
        // Only the position is kept; target is cleared after it is copied.
        target = null;
    }
}
