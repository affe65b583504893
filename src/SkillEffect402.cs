/*
 * Evasion override that returns the fixed evasionChance for every attacker, target, damage type
 * and attack type.
 */
using UnityEngine;

public class SkillEffect402 : SkillEffect
{
    public float evasionChance;

    public SkillEffect402()
    {
        this.name = "SkillEffect402";
    }

    protected override float getEvasionChance(UnitV2 fromUnit, UnitV2 to, UnityType damageType, AttackType atkType)
    {
        return this.evasionChance;
    }
}
