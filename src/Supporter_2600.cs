/*
 * Supporter that attacks only on odd turn counts, firing noFirePerTurn (2) projectiles a short
 * cooldown apart, each cast with a randomly chosen projectile look. runSkill picks the projectile
 * and either starts the volley or ends the turn at once. FixedUpdateMe fires while shots remain,
 * and onProjectileFinished waits for every shot before handing off to the base, which ends the
 * turn.
 */
using Sfs2X.Entities.Data;
using UnityEngine;

public class Supporter_2600 : SupporterBaseSkill
{
    protected int noFirePerTurn = 2;
    protected int currentNoFireInTurn;
    private float fireCooldown;
	protected int finishCount;
    private float countfireCooldown;

    public Supporter_2600()
    {
    }
    public override void setUnitData(ISFSObject unitData)
    {
        base.setUnitData(unitData);
        noFirePerTurn = 2;
        currentNoFireInTurn = 0;
        fireCooldown = 0.2f;
        this.projectile = ProjectileSpawnController.Projectiles.Projectile2600;
        this.crossCount = 1;
        this.randomCrossCount = false;
        this.reduceDamagePerCross = 0f;
    }

    public override void runSkill()
    {
        // The roll is split at 25, 50 and 75; for example, 10 picks Projectile2600 and 60 picks
        // the Global variant. The same choice applies to every shot in this cast.
        int randomNumber = battleAdapter.randomAdapter.random(0, 100);
        if (randomNumber < 25)
            projectile = ProjectileSpawnController.Projectiles.Projectile2600;
        else if (randomNumber < 50)
            projectile = ProjectileSpawnController.Projectiles.Projectile2600Axe;
        else if (randomNumber < 75)
            projectile = ProjectileSpawnController.Projectiles.Projectile2600Global;
        else
            projectile = ProjectileSpawnController.Projectiles.Projectile2600Skull;

        // Odd turn counts such as 1 and 3 attack. Even ones mark the skill active and end it at
        // once without a shot.
        if (unit.unitTurnCount % 2 == 1)
        {
            currentNoFireInTurn = noFirePerTurn;
            // Resetting finishCount here lets onProjectileFinished's equality test trigger once
            // per cast.
            finishCount = 0;
            base.runSkill();
        }
        else
        {
            isInSkill = true;
            notifyOutOfSkillInTurn0();
        }
    }

    public override void animatorAttackCallBackEventInSkill(int unitAnim)
    {
        if (this.isInSkill && unitAnim == 5 )
        {
			
        }
    }

    private void playFireAnim()
    {
        animatorAttackCallBackEventInSkill(5);
    }

    public override void FixedUpdateMe()
    {
        if (isInSkill)
        {
            if (currentNoFireInTurn > 0)
            {
                // A 0.2 cooldown means a shot about every 7 calls (0.2 / 0.032 = 6.25, rounded
                // up).
                countfireCooldown += 0.032f;
                if (countfireCooldown >= fireCooldown)
                {
                    countfireCooldown = 0f;
                    Projectile p = createProjectile();
                    fireProjectile(p);
                    currentNoFireInTurn--;
					playFireAnim();
                }
            }
        }
    }
    public override void onProjectileFinished(Projectile pro)
    {
        // The equality test against noFirePerTurn ends the turn only after both shots finish:
        // finishCount 1 waits and 2 ends.
        finishCount++;
		if (finishCount == noFirePerTurn)
		{
			base.onProjectileFinished(pro);
		}
    }

    public override void animatorAttackCallBackEventForSound(int unitAnim)
    {
        if (this.isInSkill && unitAnim == 5)
        {
            unit.addSoundFX(SoundType.VoodooShoot1);
        }
    }
}
