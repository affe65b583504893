using UnityEngine;

/// <summary>
/// One shell of the barrage tower: after its delay it flies to a spot and hits every enemy within
/// radius of it.
/// </summary>
public class Projectile6300 : Projectile {
	public UnitSide fromSide;
	public Tower_6300 fromSkill;

	public void customFire(Vector3 from, Vector3 to, float speed, float damage, float radius, float delay) {
		setData(fromSkill, fromSide, fromSkill.unit.unitType, from, to, speed, damage, radius);
		this.delay = delay;
		fire();
	}
}
