using Sfs2X.Entities.Data;
using UnityEngine;

/*
	GD.Kẻ săn mồi. Unit đi bộ cho sát thương 20% theo số lượng cả đạo quân (kể cả mount là 20%)
*/
public class Cavalry_4300 : CavalryBaseSkill {
	[Header("GD.Tỷ lệ tang dam target")]
	protected float amplifyingOutgoingDamageRate;

	/// <summary>
	/// Base setup runs first, then the bonus rate from battle constants goes into a skill effect
	/// attached to this unit.
	/// </summary>
	public override void setUnitData(ISFSObject unitData) {
		base.setUnitData(unitData);
		this.amplifyingOutgoingDamageRate = BattleConstant.getFloat("Wolf Unmounted Bonus");

		SkillEffect4300 se = SkillEffect.spawn<SkillEffect4300>();
		se.amplifyingOutgoingDamageRate = amplifyingOutgoingDamageRate;
		this.unit.addSkillEffect(se);

	}
}
