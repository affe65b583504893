/*
 * Supporter shot using Projectile2100 with one pass-through. Each shot also has a chance, read
 * from a battle constant into breakArmor, of turning its damage Pure. A command sound plays on
 * cast and a gunfire sound on skill animation events.
 */
using Sfs2X.Entities.Data;
using UnityEngine;

public class Supporter_2100 : SupporterBaseSkill
{
    public Supporter_2100()
    {
    }


    public override void setUnitData(ISFSObject unitData)
    {
        base.setUnitData(unitData);
        this.projectile = ProjectileSpawnController.Projectiles.Projectile2100;
        this.crossCount = 1;
        this.randomCrossCount = false;
        this.reduceDamagePerCross = 0f;
        this.breakArmor = BattleConstant.getFloat("Unit 2100 Pure Damage Rate");
    }
    public override void runSkill()
    {
        base.runSkill();
        unit.addSoundFX(SoundType.Fire_Command);
    }
    public override void fireProjectile(Projectile p)
    {
        float randomNumber = battleAdapter.randomAdapter.random(0, 1f);
        // Rolls in 0..1 against breakArmor; with 0.3, a roll of 0.25 makes the shot Pure, while
        // 0.4 keeps the projectile's type.
        if(randomNumber <= breakArmor)
        {
            p.damageType = UnityType.Pure;
        }
        base.fireProjectile(p);
    }
    public override void animatorAttackCallBackEventForSound(int unitAnim)
    {
        // Any animation event during the skill plays the gunfire sound, not only event 5.
        if (this.isInSkill)
        {
            unit.addSoundFX(SoundType.Gun_Fire_1);
        }
    }
}
