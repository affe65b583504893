/*
 * Base ranged attack for supporter units, firing one projectile per cast along a horizontal line.
 * runSkill resets the fire gate, fills targetList, and fixes the start point, end point and
 * pass-through count. FixedUpdateMe then counts fixed ticks up to the cooldown and fires once. The
 * projectile's completion comes back through onProjectileFinished and ends the unit's turn.
 * Subclasses set the projectile and cross settings in setUnitData after calling this base.
 */
using System.Collections.Generic;
using Sfs2X.Entities.Data;
using UnityEngine;

public class SupporterBaseSkill : Skill
{
    [Header("========================")]
    protected float fireCoolDown = 0.736f;
    protected float availableForFireFixUpdateCount;
    /// <summary>
    /// Set once the shot is made and cleared only by runSkill, so each cast fires one projectile.
    /// </summary>
    protected bool availableForFire;
    public ProjectileSpawnController.Projectiles projectile;
    public float breakArmor;
    public int crossCount;
    /// <summary>
    /// Pass-through count for the current cast; it equals crossCount unless randomCrossCount draws
    /// a new one.
    /// </summary>
    private int currentCrossCount;
    public bool randomCrossCount;
    public Transform bulletFromPosition;
    public List<UnitV2> targetList;   
    public float reduceDamagePerCross;
    /// <summary>
    /// Shot line endpoints, computed in runSkill and handed to the projectile.
    /// </summary>
    Vector3 fromPoint;
    Vector3 endPoint;

    private Projectile requiredProjectile;
    public SupporterBaseSkill()
    {
    }
    public override void init()
    {
        base.init();
        this.skillType = SkillType.Atk;
        this.attackType = AttackType.Ranged;
    }

    public override void setUnitData(ISFSObject unitData)
    {
        base.setUnitData(unitData);
        // Default of a single pass-through; subclasses overwrite it after calling this method.
        this.crossCount = 1;
    }

    public override void runSkill()
    {
        base.runSkill();
        availableForFire = false;
        availableForFireFixUpdateCount = 0f;
        unit.playAimAnim(UnitV2AnimState.AimAnim);
        this.findTarget();
        // The start point comes from bulletFromPosition when it is assigned, else from the unit's
        // own transform; z always comes from myTransform.
        fromPoint.x = bulletFromPosition != null ? bulletFromPosition.position.x : this.myTransform.position.x;
        fromPoint.y = bulletFromPosition != null ? bulletFromPosition.position.y : this.myTransform.position.y;
        fromPoint.z = myTransform.position.z;
        // The end point lies 5 units past the opposite battlefield bound at the same height. For
        // example, a left-side unit with rightBound.right of 10 aims at x 15, so the shot crosses
        // the whole field.
        endPoint.x = this.unit.unitSide == UnitSide.Left ? this.battleTurnController.rightBound.right + 5 : this.battleTurnController.leftBound.left - 5f;
        endPoint.y = fromPoint.y;
        endPoint.z = fromPoint.z;
        currentCrossCount = crossCount;
        // The count is redrawn each cast with random(1, crossCount + 1), so the draw starts at 1;
        // for example, crossCount 3 gives random(1, 4).
        if (randomCrossCount)
        {
            currentCrossCount = battleAdapter.randomAdapter.random(1, crossCount + 1);
        }
    }
    public override void FixedUpdateMe()
    {
        if (isInSkill && !availableForFire)
        {
            // Fixed step of 0.032 per call. Once the counter reaches fireCoolDown it resets, and
            // the gate stays closed until the next runSkill.
            availableForFireFixUpdateCount += 0.032f;
            if (availableForFireFixUpdateCount >= fireCoolDown)
            {
                availableForFire = true;
                availableForFireFixUpdateCount = 0f;
                Projectile p = createProjectile();
                fireProjectile(p);
            }
        }
    }

    public override void animatorAttackCallBackEventInSkill(int unitAnim)
    {
        if (this.isInSkill && unitAnim == 5 )
        {
        }
    }

    public virtual Projectile createProjectile()
    {
        Projectile projectile = ProjectileSpawnController.spawn1(this.projectile);
        // The cast needs the spawned prefab to be a BaseSupporterProjectile; any other type throws
        // InvalidCastException.
        BaseSupporterProjectile cp = (BaseSupporterProjectile)projectile;
        float crDamage = getCurrentDamage(target);
        // Hands the projectile this skill together with side, unit type, shot line and damage.
        cp.setData(unit.unitSide, unit.unitType, fromPoint, endPoint, crDamage, this);
        cp.setCrossCount(currentCrossCount, this.reduceDamagePerCross);
        cp.setTargetList(targetList);
        return projectile;
    }

    public virtual void fireProjectile(Projectile p)
    {
        p.fire();
    }

    public override void findTarget()
    {
        FindTargetController.getIns().findTarget(unit, ref targetList, FindTargetType.CavalryAttack);
    }

    /// <summary>
    /// Ends the turn as soon as the single projectile finishes; Supporter_2600 counts its
    /// completions before calling this.
    /// </summary>
    public override void onProjectileFinished(Projectile pro)
    {
        notifyOutOfSkillInTurn();
    }

    #region loadResources
    public override void loadRequiredResources()
    {
        base.loadRequiredResources();
        // Spawns one instance ahead of use and hides it; postLoadRequiredResources releases it
        // again.
        requiredProjectile = ProjectileSpawnController.spawn1(this.projectile);
        requiredProjectile.gameObject.SetActive(false);
    }

    public override void postLoadRequiredResources()
    {
        base.postLoadRequiredResources();
        // The null check lets postLoad run even when loadRequiredResources spawned nothing.
        if (requiredProjectile != null)
        {
            requiredProjectile.release(false);
            requiredProjectile = null;
        }
    }
    #endregion
}
