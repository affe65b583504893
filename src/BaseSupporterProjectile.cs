using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A supporter's shot: it flies level across the field and strikes the enemies of its target list
/// as it passes them, up to crossCount of them, losing reduceDamagePerCross of its damage at each.
/// </summary>
public class BaseSupporterProjectile : Projectile {
	private int crossCount;
	private float reduceDamagePerCross;
	private List<UnitV2> targetList = new List<UnitV2>();

	public void setData(UnitSide side, UnityType damageType, Vector3 from, Vector3 end, float damage, SupporterBaseSkill skill) {
		setData(skill, side, damageType, from, end, speed, damage, 0);
	}

	public void setCrossCount(int crossCount, float reduceDamagePerCross) {
		this.crossCount = crossCount;
		this.reduceDamagePerCross = reduceDamagePerCross;
	}

	public void setTargetList(List<UnitV2> targets) {
		targetList.Clear();
		if (targets != null) {
			targetList.AddRange(targets);
		}
	}

	protected override void onMove() {
		float x = transform.position.x;
		while (targetList.Count > 0 && crossCount > 0 && (side == UnitSide.Left ? x >= targetList[0].myTransform.position.x : x <= targetList[0].myTransform.position.x)) {
			UnitV2 target = targetList[0];
			targetList.RemoveAt(0);
			if (target.isDead) {
				continue;
			}
			DamageCalculator.getIns().makeDamage(this, target);
			crossCount--;
			damage -= damage * reduceDamagePerCross;
		}
		if (crossCount <= 0 || targetList.Count == 0) {
			finish();
		}
	}

	protected override void onArrive() {
		finish();
	}
}
