/*
 * Skill effect that, only for ranged attacks, shows a physical shield on the target and returns
 * the fixed reducingIncomingDamageRate; every other attack type defers to the base reduction.
 */
using UnityEngine;

public class SkillEffect4100 : SkillEffect
{
    public float reducingIncomingDamageRate;

    public SkillEffect4100()
    {
        this.name = "SkillEffect4100";
        this.info = "Giảm damage tấn công khi bị tấn công từ xa";
    }

    protected override float reducingIncomingDamage(UnitV2 from, UnitV2 to, UnityType damageType, AttackType atkType)
    {
        if (atkType == AttackType.Ranged)
        {
            if(to != null)
                to.addFX(FXType.PhysicShield);
            return this.reducingIncomingDamageRate;
        }
        return base.reducingIncomingDamage(from, to, damageType, atkType);
    }
}
