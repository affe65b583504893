/// <summary>
/// Hero 203's thunder: the blows of its fury skill deal amplifyingOutgoingDamageRate more.
/// </summary>
public class SkillEffect203Fury : SkillEffect {
	public float amplifyingOutgoingDamageRate;

	public SkillEffect203Fury() {
		this.name = "SkillEffect203Fury";
	}

	protected override float amplifyingOutgoingDamage(UnitV2 from, UnitV2 to, UnityType damageType, AttackType atkType) {
		if (from == owner && owner.currentSkill != null && owner.currentSkill.skillType == SkillType.Fury) {
			return amplifyingOutgoingDamageRate;
		}
		return 0;
	}
}
