/*
 * Supporter shot whose projectile passes through a random number of units each cast, up to the
 * constant-defined crossCount, losing reduceDamagePerCross per pass. Animation event 5 plays the
 * shot sound.
 */
using Sfs2X.Entities.Data;
using UnityEngine;

public class Supporter_2200 : SupporterBaseSkill
{
    public Supporter_2200()
    {
    }

    public override void setUnitData(ISFSObject unitData)
    {
        base.setUnitData(unitData);
        this.projectile = ProjectileSpawnController.Projectiles.Projectile2200;
        this.crossCount = BattleConstant.getInt("Unit 2200 Cross Count");
        this.randomCrossCount = true;
        this.reduceDamagePerCross = BattleConstant.getFloat("Unit 2200 Reduce Per Cross");
    }

    public override void animatorAttackCallBackEventForSound(int unitAnim)
    {
        if (this.isInSkill && unitAnim == 5)
        {
            unit.addSoundFX(SoundType.VoodooShoot2);
        }
    }
}
