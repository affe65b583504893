/*
 * When unit data is set, reads the ranged damage reduction rate from the battle constants and
 * attaches a newly spawned SkillEffect4100 carrying that rate to this unit.
 */
using Sfs2X.Entities.Data;
using UnityEngine;

// Arrow Protective Target - Bảo kê khỏi tâng hậu, priorityAttack
public class Cavalry_4100 : CavalryBaseSkill {
    
	[Header("GD.Tỷ lệ giảm dam tấn công")]
	protected float reducingIncomingDamageRate;

	public override void setUnitData(ISFSObject unitData) {
		base.setUnitData(unitData);
		this.reducingIncomingDamageRate = BattleConstant.getFloat("Knight Ranged Damage Reduce");
		SkillEffect4100 se = SkillEffect.spawn<SkillEffect4100>();
		se.reducingIncomingDamageRate = reducingIncomingDamageRate;
		this.unit.addSkillEffect(se);
	}

}
