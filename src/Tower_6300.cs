/*
 * Tower that charges over turns and launches a volley on every requireNoTurn-th turn (3). Earlier
 * turns only play Attack or Attack2; animation events 12 and 13 end the turn, and event 14 only
 * closes the banner. On the charged turn Attack3 plays, and after about 75 ticks (2.4 / 0.032)
 * FixedUpdateMe resets the count, picks noBullet random enemies and fires one Projectile6300 at
 * each. projectileList tracks the volley, and the turn ends when the last projectile reports back.
 */
using UnityEngine;
using System.Collections.Generic;
using Sfs2X.Entities.Data;

public class Tower_6300 : Skill
{
    private bool availableForAttack;
    private float availableForAttackFixUpdateCount;
    public Transform bulletStartFrom;
    public int noBullet;
    public List<UnitV2> enemy;
    public float skillDelayTime;
    public float radius;
    public float speed;
    private float hitCooldown = 2.4f;
    /// <summary>
    /// Live projectiles of the current volley; emptying this list ends the turn.
    /// </summary>
    public List<Projectile> projectileList;
    [Header("Sau n turn thì mới cho xuất skill.")]
    public int requireNoTurn;
    public int turnCount;

    public List<UnitV2> targetList = new List<UnitV2>();
    public Tower_6300()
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
        noBullet = unitData.GetInt("num");
        radius = float.Parse(unitData.GetData("radius").Data.ToString());
        // The charge counter starts at 0 and rises by one per runSkill.
        turnCount = 0;
        speed = 45;
        requireNoTurn = 3;
    }

    public override void runSkill()
    {
        base.runSkill();
        this.availableForAttack = false;
        this.availableForAttackFixUpdateCount = 0f;
        turnCount ++;
        // requireNoTurn is checked first, so the volley animation wins if it is ever set to 1 or
        // 2.
        if (turnCount == requireNoTurn)
        {
            unit.animator.Play(UnitV2AnimState.Attack3.ToString());
        }
        else if (turnCount == 1)
        {
            unit.animator.Play(UnitV2AnimState.Attack.ToString());
        }
        else if (turnCount == 2)
        {
            unit.animator.Play(UnitV2AnimState.Attack2.ToString());
        }
        FurySkillShowingController.show0(unit, false);
    }

    void endShow()
    {
        FurySkillShowingController.endShow0(unit);
    }

    public override void FixedUpdateMe()
    {
        // Outside the volley wait this defers to the base update; availableForAttack makes the
        // volley fire once per charge.
        if (turnCount == requireNoTurn && !this.availableForAttack)
        {
            availableForAttackFixUpdateCount += 0.032f;
            if (availableForAttackFixUpdateCount >= hitCooldown)
            {
                // turnCount returns to 0 before firing, so the next cast counts as turn 1.
                turnCount = 0;
                availableForAttack = true;
                availableForAttackFixUpdateCount = 0f;
                targetList.Clear();
                findTarget();
                // With no alive enemy the unit goes idle and the turn ends; the loop below then
                // runs zero times.
                if (targetList.Count == 0)
                {
                    unit.animator.Play(UnitV2AnimState.Idle.ToString());
                    this.notifyOutOfSkillInTurn();
                }
                for(int i = 0; i < targetList.Count; i ++)
                {
                    Projectile6300 p = (Projectile6300)ProjectileSpawnController.spawn1(ProjectileSpawnController.Projectiles.Projectile6300);
                    p.fromSkill = this;
                    p.fromSide = unit.unitSide;
                    // Every projectile after the first gets a random delay of 0 to 2 seconds,
                    // staggering the volley; the first always launches at once.
                    float delayTime = battleAdapter.randomAdapter.random(0f, 2f);
                    if(i == 0)
                    {
                        delayTime = 0;
                    }
                    // Damage comes from getCurrentDamage(null), not from a per-target value.
                    p.customFire(bulletStartFrom.position, targetList[i].myTransform.position, speed, getCurrentDamage(null), radius, delayTime);
                    projectileList.Add(p);
                }
            }
        }
        else
        {
            base.FixedUpdateMe();
        }       
    }
    public override void animatorAttackCallBackEventInSkill(int unitAnim)
    {
        if (unitAnim == 12)
        {
            this.notifyOutOfSkillInTurn0();
            base.Invoke("endShow", 0.1f);
        }
        else if(unitAnim == 13)
        {
            this.notifyOutOfSkillInTurn0();
            base.Invoke("endShow", 0.1f);
        }
        else if(unitAnim == 14)
        {
            base.Invoke("endShow", 0.1f);
        }
    }

    public override void findTarget()
    {
        this.enemy = this.battleTurnController.getAliveEnemy(this.unit, true);
        // Draws noBullet picks with replacement. For example, noBullet 3 with two alive enemies
        // still yields three targets, some of them repeated; with no enemies, nothing is added.
        for(int i = 0; i < noBullet && enemy.Count > 0; i ++)
        {
            int random = battleAdapter.randomAdapter.random(0, enemy.Count);
            targetList.Add(enemy[random]);
        }
    }

    public override void onProjectileFinished(Projectile projectile)
    {
        // Each finished projectile is removed from the list, and the last removal idles the unit
        // and ends the turn.
        projectileList.Remove(projectile);
        if (projectileList.Count == 0)
        {
            unit.animator.Play(UnitV2AnimState.Idle.ToString());
            this.notifyOutOfSkillInTurn();
        }
           
    }
}
