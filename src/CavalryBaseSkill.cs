using Sfs2X.Entities.Data;

/// <summary>
/// A mounted charge: atkCount melee blows in one turn, on the enemy in front.
/// </summary>
public class CavalryBaseSkill : Skill {
	public int atkCount;

	protected override int blowCount {
		get { return atkCount; }
	}

	public override void init() {
		base.init();
		skillType = SkillType.Atk;
		attackType = AttackType.Melee;
	}

	public override void setUnitData(ISFSObject unitData) {
		base.setUnitData(unitData);
		atkCount = 2;
	}
}
