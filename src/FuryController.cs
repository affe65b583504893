/// <summary>
/// The fury of the heroes: a hero gains a point for each blow it lands with its attack and each blow
/// it takes, up to MAX_FURY; its fury skill spends whole points.
/// </summary>
public class FuryController {
	public const float MAX_FURY = 3;

	public void updateFury(DamageEffect damageEffect) {
		UnitV2 atkUnit = damageEffect.atkUnit;
		if (atkUnit != null && atkUnit.isHero() && (atkUnit.currentSkill == null || atkUnit.currentSkill.skillType != SkillType.Fury)) {
			atkUnit.addFury(1, MAX_FURY);
		}
		if (damageEffect.targetUnit.isHero()) {
			damageEffect.targetUnit.addFury(1, MAX_FURY);
		}
	}
}
