/*
 * Single-hit supporter shot that reuses Projectile2100 with one pass-through and no damage loss;
 * skill animation event 5 plays the gunfire sound.
 */
using Sfs2X.Entities.Data;
using UnityEngine;

public class Supporter_2500 : SupporterBaseSkill
{
    public Supporter_2500()
    {
    }
    public override void setUnitData(ISFSObject unitData)
    {
        base.setUnitData(unitData);
        projectile = ProjectileSpawnController.Projectiles.Projectile2100;
        crossCount = 1;
        randomCrossCount = false;
        reduceDamagePerCross = 0f;
    }
    public override void animatorAttackCallBackEventForSound(int unitAnim)
    {
        if (this.isInSkill && unitAnim == 5)
        {
            unit.addSoundFX(SoundType.Gun_Fire_1);
        }
    }
}
