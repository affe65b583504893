using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The fire tower's flame: it runs along a row and burns every unit of the row as it passes it,
/// losing reduceDamagePerCross of its damage at each.
/// </summary>
public class Projectile6400 : Projectile {
	public UnitSide fromSide;
	public Tower_6400 fromSkill;
	private float reduceDamagePerCross;
	private List<UnitV2> targetList = new List<UnitV2>();

	public void customFire(List<UnitV2> targets, Vector3 from, Vector3 to, float speed, float damage, float reduceDamagePerCross) {
		this.reduceDamagePerCross = reduceDamagePerCross;
		targetList.Clear();
		targetList.AddRange(targets);
		targetList.Sort((a, b) => Mathf.Abs(a.myTransform.position.x - from.x).CompareTo(Mathf.Abs(b.myTransform.position.x - from.x)));
		Vector3 end = targetList[targetList.Count - 1].myTransform.position;
		end.y = to.y;
		setData(fromSkill, fromSide, fromSkill.unit.unitType, new Vector3(from.x, to.y, from.z), end, speed, damage, 0);
		fire();
	}

	protected override void onMove() {
		float x = transform.position.x;
		while (targetList.Count > 0 && Mathf.Abs(x - fromPoint.x) >= Mathf.Abs(targetList[0].myTransform.position.x - fromPoint.x)) {
			UnitV2 target = targetList[0];
			targetList.RemoveAt(0);
			if (!target.isDead) {
				DamageCalculator.getIns().makeDamage(this, target);
				damage -= damage * reduceDamagePerCross;
			}
		}
	}

	protected override void onArrive() {
		finish();
	}
}
