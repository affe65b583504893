using Sfs2X.Entities.Data;
using UnityEngine;

/// <summary>
/// A shot at a spot: after fireCoolDown the projectile flies from the unit to endPoint and hits every
/// enemy within radius of it; the turn ends when it lands.
/// </summary>
public class SkirmisherTargetBaseSkill : Skill {
	public ProjectileSpawnController.Projectiles projectile;
	public FindTargetType findTargetType = FindTargetType.FindRandomTarget;
	public Transform bulletFromPosition;
	public Vector3 endPoint;
	public float radius;
	public float speed = 30;
	protected float fireCoolDown = 0.48f;
	private float fireFixUpdateCount;
	private bool fired;

	public override void init() {
		base.init();
		skillType = SkillType.Atk;
		attackType = AttackType.Ranged;
	}

	public override void runSkill() {
		base.runSkill();
		fired = false;
		fireFixUpdateCount = 0;
		unit.playAttackAnim(UnitV2AnimState.AttackAnim);
		findTarget();
	}

	public override void FixedUpdateMe() {
		if (isInSkill && !fired) {
			fireFixUpdateCount += 0.032f;
			if (fireFixUpdateCount >= fireCoolDown) {
				fired = true;
				Projectile p = ProjectileSpawnController.spawn1(projectile);
				Vector3 from = bulletFromPosition != null ? bulletFromPosition.position : myTransform.position;
				p.setData(this, unit.unitSide, unit.unitType, from, endPoint, speed, getCurrentDamage(null), radius);
				p.fire();
			}
		}
	}

	public override void findTarget() {
		FindTargetController.getIns().findTarget(unit, ref target, findTargetType);
		if (target == null) {
			notifyOutOfSkillInTurn0();
		} else {
			endPoint = target.myTransform.position;
		}
	}

	public override void onProjectileFinished(Projectile projectile) {
		notifyOutOfSkillInTurn();
	}
}
