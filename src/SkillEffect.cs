/// <summary>
/// A lasting effect a skill puts on its unit: it may raise or cut the damage of blows, dodge them,
/// miss with them or send part of them back. Each public_ method asks the effect about one blow
/// from a unit to a unit; a kind of effect overrides the questions it answers.
/// </summary>
public class SkillEffect {
	public string name;
	public string info;
	public UnitV2 owner;

	public static T spawn<T>() where T : SkillEffect, new() {
		return new T();
	}

	protected virtual float getEvasionChance(UnitV2 from, UnitV2 to, UnityType damageType, AttackType atkType) {
		return 0;
	}

	protected virtual float getMissChance(UnitV2 from, UnitV2 to, UnityType damageType, AttackType atkType) {
		return 0;
	}

	protected virtual float getAccuracyChance(UnitV2 from, UnitV2 to, UnityType damageType, AttackType atkType) {
		return 0;
	}

	protected virtual float getTrueStrikeChance(UnitV2 from, UnitV2 to, UnityType damageType, AttackType atkType) {
		return 0;
	}

	protected virtual float getReturnDamageRate(UnitV2 from, UnitV2 to, UnityType damageType, AttackType atkType) {
		return 0;
	}

	protected virtual float reducingIncomingDamage(UnitV2 from, UnitV2 to, UnityType damageType, AttackType atkType) {
		return 0;
	}

	protected virtual float amplifyingIncomingDamage(UnitV2 from, UnitV2 to, UnityType damageType, AttackType atkType) {
		return 0;
	}

	protected virtual float amplifyingOutgoingDamage(UnitV2 from, UnitV2 to, UnityType damageType, AttackType atkType) {
		return 0;
	}

	/// <summary>
	/// Called on each blow the owner lands.
	/// </summary>
	public virtual void onOwnerMakeDamage(DamageEffect damageEffect) {
	}

	public float public_getEvasionChance(UnitV2 from, UnitV2 to, UnityType damageType, AttackType atkType) {
		return getEvasionChance(from, to, damageType, atkType);
	}

	public float public_getMissChance(UnitV2 from, UnitV2 to, UnityType damageType, AttackType atkType) {
		return getMissChance(from, to, damageType, atkType);
	}

	public float public_getAccuracyChance(UnitV2 from, UnitV2 to, UnityType damageType, AttackType atkType) {
		return getAccuracyChance(from, to, damageType, atkType);
	}

	public float public_getTrueStrikeChance(UnitV2 from, UnitV2 to, UnityType damageType, AttackType atkType) {
		return getTrueStrikeChance(from, to, damageType, atkType);
	}

	public float public_getReturnDamageRate(UnitV2 from, UnitV2 to, UnityType damageType, AttackType atkType) {
		return getReturnDamageRate(from, to, damageType, atkType);
	}

	public float public_reducingIncomingDamage(UnitV2 from, UnitV2 to, UnityType damageType, AttackType atkType) {
		return reducingIncomingDamage(from, to, damageType, atkType);
	}

	public float public_amplifyingIncomingDamage(UnitV2 from, UnitV2 to, UnityType damageType, AttackType atkType) {
		return amplifyingIncomingDamage(from, to, damageType, atkType);
	}

	public float public_amplifyingOutgoingDamage(UnitV2 from, UnitV2 to, UnityType damageType, AttackType atkType) {
		return amplifyingOutgoingDamage(from, to, damageType, atkType);
	}
}
