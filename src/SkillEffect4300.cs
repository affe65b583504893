/// <summary>
/// The wolf rider's hunt: its blows deal amplifyingOutgoingDamageRate more.
/// </summary>
public class SkillEffect4300 : SkillEffect {
	public float amplifyingOutgoingDamageRate;

	public SkillEffect4300() {
		this.name = "SkillEffect4300";
	}

	protected override float amplifyingOutgoingDamage(UnitV2 from, UnitV2 to, UnityType damageType, AttackType atkType) {
		return from == owner ? amplifyingOutgoingDamageRate : 0;
	}
}
