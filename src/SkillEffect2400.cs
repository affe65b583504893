/// <summary>
/// The acolyte's sacrifice: its blows deal amplifyingOutgoingDamageRate more, and each blow it lands
/// costs it reducingMyHPRate of the hp it has left.
/// </summary>
public class SkillEffect2400 : SkillEffect {
	public float amplifyingOutgoingDamageRate;
	public float reducingMyHPRate;

	public SkillEffect2400() {
		this.name = "SkillEffect2400";
	}

	protected override float amplifyingOutgoingDamage(UnitV2 from, UnitV2 to, UnityType damageType, AttackType atkType) {
		return from == owner ? amplifyingOutgoingDamageRate : 0;
	}

	public override void onOwnerMakeDamage(DamageEffect damageEffect) {
		owner.currentHP -= owner.currentHP * reducingMyHPRate;
	}
}
