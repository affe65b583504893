/*
 * Tower that fires once every requireNoTurn turns, a battle constant, along a whole enemy row.
 * Other turns end at once. On the firing turn it plays Attack and shows the banner for one second.
 * After about 75 ticks (2.4 / 0.032), FixedUpdateMe resets the count, picks a row from the
 * left-side layout, and sends one Projectile6400 through every unit in that row, with damage
 * reduced per pass. The projectile's completion idles the unit and ends the turn.
 */
using System.Collections.Generic;
using Sfs2X.Entities.Data;
using UnityEngine;

public class Tower_6400 : Skill
{
    private bool availableForAttack;
    private float availableForAttackFixUpdateCount;
    public float reduceDamagePerCross;
    public Transform bulletStartFrom;
    public float speed;
    private float hitCooldown = 2.4f;
    [Header("Sau n turn thì mới cho xuất skill.")]
    public int requireNoTurn;
    public int turnCount;

    /// <summary>
    /// Layout list whose first five entries supply the candidate rows.
    /// </summary>
    public List<UnitV2> enemyLayout;
    public List<UnitV2> enemy;

    public List<UnitV2> targetList = new List<UnitV2>();
    /// <summary>
    /// Holds layout units rather than indices; one is picked at random to supply the row.
    /// </summary>
    private List<UnitV2> randomIndexList = new List<UnitV2>();
    public Tower_6400()
    {
    }
    public override void init()
    {
        base.init();
        attackType = AttackType.Ranged;
        skillType = SkillType.Atk;
    }

    public override void setUnitData(ISFSObject unitData)
    {
        base.setUnitData(unitData);
        reduceDamagePerCross = BattleConstant.getFloat("Tower Fire Reduce Per Cross");
        requireNoTurn = BattleConstant.getInt("Tower Fire Turn");
        speed = 40;
        turnCount = 0;
    }

    public override void runSkill()
    {
        base.runSkill();
        this.availableForAttack = false;
        this.availableForAttackFixUpdateCount = 0f;
        // turnCount is reset in FixedUpdateMe only on the firing turn. With requireNoTurn 3, turns
        // 1 and 2 end immediately and turn 3 fires.
        turnCount++;
        if (turnCount == requireNoTurn)
        {
            unit.playAnim(UnitV2AnimState.Attack.ToString());
            FurySkillShowingController.show0(unit, false);
            this.Invoke("endShow", 1f);
        }
        else
        {
            notifyOutOfSkillInTurn0();
        }
    }

    void endShow()
    {
        FurySkillShowingController.endShow0(unit);
    }

    public override void FixedUpdateMe()
    {
        if (turnCount == requireNoTurn && !this.availableForAttack)
        {
            availableForAttackFixUpdateCount += 0.032f;
            if (availableForAttackFixUpdateCount >= hitCooldown)
            {
                availableForAttack = true;
                availableForAttackFixUpdateCount = 0f;
                turnCount = 0;
                findTarget();
                // With no row targets the shot is skipped; findTarget has already reported out of
                // target.
                if (targetList.Count == 0)
                    return;
                Projectile6400 p = (Projectile6400)ProjectileSpawnController.spawn1(ProjectileSpawnController.Projectiles.Projectile6400);
                p.fromSkill = this;
                p.fromSide = unit.unitSide;
                // The projectile starts at bulletStartFrom and heads toward the first unit in the
                // row, carrying the full row list and the per-pass reduction.
                p.customFire(targetList, bulletStartFrom.position, targetList[0].myTransform.position, speed, getCurrentDamage(null), reduceDamagePerCross);                
            }
        }
    }

    public override void findTarget()
    {
        // Always reads the left side's layout and units.
        enemyLayout = battleTurnController.leftLayoutUnits;
        if (enemyLayout.Count == 0)
        {
            targetList.Clear();
            notifyOutOfTargetInTurn0();
            return;
        }
        randomIndexList.Clear();
        // Scans at most five layout entries and stops at the first null or at the end of the list;
        // [A, B, null, D] gives candidates A and B.
        for (int i = 0; i < 5; i++)
        {
            if(enemyLayout.Count > i && enemyLayout[i] != null)
            {
                randomIndexList.Add(enemyLayout[i]);
            }
            else
            {
                break;
            }
        }

            if (randomIndexList.Count == 0)
            {
                targetList.Clear();
                notifyOutOfTargetInTurn0();
                return;
            }
            int randomn = battleAdapter.randomAdapter.random(0, randomIndexList.Count);
            targetList.Clear();
            // A random candidate supplies the row, and every left unit in that row becomes a
            // target.
            int rowToFire = randomIndexList[randomn].unitLocation.row;

            enemy = battleTurnController.leftUnits;
            // An empty unit list ends the turn before filtering, with targetList already cleared.
            if(enemy.Count == 0)
            {
                notifyOutOfTargetInTurn0();
                return;
            }
            for (int i = 0; i < enemy.Count; i ++)
            {
                if(enemy[i].unitLocation.row == rowToFire)
                {
                    targetList.Add(enemy[i]);
                }
            }
        
        // A row with no matching units in leftUnits also ends the turn as out of targets.
        if(targetList.Count == 0)
        {
            notifyOutOfTargetInTurn0();
        }
    }

    public override void onProjectileFinished(Projectile projectile)
    {
        unit.animator.Play(UnitV2AnimState.Idle.ToString());
        notifyOutOfSkillInTurn();
    }
}
