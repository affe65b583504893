using Sfs2X.Entities.Data;
using UnityEngine;

/*
	GD.Công cộng 6 tầm bắn. Ở bất kỳ vị trí nào (kể cả xa tầm bắn của thủ quân - 300m) 
	cung này đều có thể bắn được. Phù hợp trấn thủ cửa ải cực hiểm.
*/
public class Cavalry_4200 : CavalryBaseSkill {

	public override void setUnitData(ISFSObject unitData) {
		base.setUnitData(unitData);
		// Set after base setup, so this count overrides whatever the base assigned.
		atkCount = 1;
	}

}
public class Cavalry_4200_Axe : SupporterBaseSkill {
	public override void setUnitData (ISFSObject unitData) {
		// fireCoolDown is set before base.setUnitData and projectile after it. Keep this order if
		// the base reads or resets these fields.
		this.fireCoolDown = 0.032f;
		base.setUnitData (unitData);
		projectile = ProjectileSpawnController.Projectiles.Projectile4200;
	}
	public override void runSkill() {
		base.runSkill();
		SoundEffectController.spawn0(SoundType.HeadHunterMissileLaunch);
		animatorAttackCallBackEventInSkill(5);

	}
}
