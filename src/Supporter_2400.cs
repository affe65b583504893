/*
 * Supporter shot whose projectile colour variant depends on the unit's side. It attaches a
 * SkillEffect2400 that carries a self-HP sacrifice rate and an outgoing damage multiplier, both
 * read from battle constants.
 */
using Sfs2X.Entities.Data;
using UnityEngine;

public class Supporter_2400 : SupporterBaseSkill
{
    public float reducingMyHPRate;
	public float amplifyingMyOutgoingDamageRate;
    public Supporter_2400()
    {
    }
    public override void setUnitData(ISFSObject unitData)
    {
        base.setUnitData(unitData);
        // Reads unit.unitSide, so the unit must be assigned before setUnitData; the left side uses
        // the Blue variant.
        if (unit.unitSide == UnitSide.Left)
        {
            projectile = ProjectileSpawnController.Projectiles.Projectile2400Blue;
        }
        else
        {
            projectile = ProjectileSpawnController.Projectiles.Projectile2400;
        }
        crossCount = 1;
        randomCrossCount = false;
        reduceDamagePerCross = 0f;
        reducingMyHPRate = BattleConstant.getFloat("Acolyte Sacrifice Rate");
        amplifyingMyOutgoingDamageRate = BattleConstant.getFloat("Acolyte Damage Multi");
        // The effect is spawned and attached to the unit on every setUnitData call.
        SkillEffect2400 se = SkillEffect2400.spawn<SkillEffect2400>();
        se.reducingMyHPRate = reducingMyHPRate;
        se.amplifyingOutgoingDamageRate = amplifyingMyOutgoingDamageRate;
        this.unit.addSkillEffect(se);
    }

    public override void animatorAttackCallBackEventForSound(int unitAnim)
    {
        if (this.isInSkill && unitAnim == 5)
        {
            unit.addSoundFX(SoundType.VoodooShoot1);
        }
    }
}
