/*
 * Supporter shot with Projectile2300 that pierces a constant number of units with no damage loss.
 * It stores boost, reduction and stack-limit values read from battle constants in public fields.
 * On animation event 5 during the skill it shows an attack-up effect and plays the shot sound.
 */
using System.Collections;
using System.Collections.Generic;
using Sfs2X.Entities.Data;
using UnityEngine;

public class Supporter_2300 : SupporterBaseSkill
{
    public float amplifyingMyOutgoingDamageRate;
	public float reducingTargetOutgoingDamageRate;
	public int maxLimit;

    public Supporter_2300()
    {
    }
    public override void setUnitData(ISFSObject unitData)
    {
        base.setUnitData(unitData);
        this.projectile = ProjectileSpawnController.Projectiles.Projectile2300;
        // The piercing count is fixed because randomCrossCount is off, so every shot passes
        // through the same number of units.
        this.crossCount = BattleConstant.getInt("Voodoo Piercing Count");
        this.randomCrossCount = false;
        this.reduceDamagePerCross = 0f;
		amplifyingMyOutgoingDamageRate = BattleConstant.getFloat("Voodoo Boost");
		reducingTargetOutgoingDamageRate = BattleConstant.getFloat("Voodoo Reduced");
		maxLimit = BattleConstant.getInt("Voodoo Reduced Stack");
    }
    
    public override void animatorAttackCallBackEventInSkill(int unitAnim)
    {
        // The base handler runs before this class's own effect.
        base.animatorAttackCallBackEventInSkill(unitAnim);
        if (this.isInSkill && unitAnim == 5)
        {
			unit.addFX(FXType.AttackUp);
        }
    }

    public override void animatorAttackCallBackEventForSound(int unitAnim)
    {
        if (this.isInSkill && unitAnim == 5)
        {
            unit.addSoundFX(SoundType.VoodooShoot2);
        }
    }
}
