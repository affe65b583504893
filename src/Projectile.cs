using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A shot in flight, taken from and given back to ProjectileSpawnController's pool. This base flies
/// at speed (world units a second, moved every fixed step of 0.032 s) from its start to its end,
/// waiting delay seconds first, and hits every enemy of the side that fired within radius of the
/// end; then it tells the skill that fired it.
/// </summary>
public class Projectile : MonoBehaviour {
	public ProjectileSpawnController.Projectiles projectile;
	public UnityType damageType;
	public float speed = 30;
	protected Skill ownerSkill;
	protected UnitSide side;
	protected Vector3 fromPoint;
	protected Vector3 toPoint;
	protected float damage;
	protected float radius;
	protected float delay;
	protected bool flying;
	private bool available = true;

	public void setData(Skill ownerSkill, UnitSide side, UnityType damageType, Vector3 from, Vector3 to, float speed, float damage, float radius) {
		this.ownerSkill = ownerSkill;
		this.side = side;
		this.damageType = damageType;
		this.fromPoint = from;
		this.toPoint = to;
		this.speed = speed;
		this.damage = damage;
		this.radius = radius;
		this.delay = 0;
	}

	public virtual void fire() {
		transform.position = fromPoint;
		flying = true;
		gameObject.SetActive(true);
	}

	void FixedUpdate() {
		if (!flying) {
			return;
		}
		if (delay > 0) {
			delay -= 0.032f;
			return;
		}
		Vector3 position = transform.position;
		float distance = Vector3.Distance(position, toPoint);
		float step = speed * 0.032f;
		position = distance <= step ? toPoint : Vector3.Lerp(position, toPoint, step / distance);
		transform.position = position;
		onMove();
		if (flying && position == toPoint) {
			onArrive();
		}
	}

	/// <summary>
	/// After each step of the flight.
	/// </summary>
	protected virtual void onMove() {
	}

	protected virtual void onArrive() {
		List<UnitV2> enemies = BattleTurnController.getIns().getAliveUnitBySide(side == UnitSide.Left ? UnitSide.Right : UnitSide.Left, true);
		for (int i = 0; i < enemies.Count; i++) {
			if (Vector3.Distance(enemies[i].myTransform.position, toPoint) <= radius) {
				DamageCalculator.getIns().makeDamage(this, enemies[i]);
			}
		}
		finish();
	}

	protected void finish() {
		flying = false;
		release(true);
		ownerSkill.onProjectileFinished(this);
	}

	public virtual float getCurrentDamage() {
		return damage;
	}

	public virtual UnitV2 getOwnerUnit() {
		return ownerSkill.unit;
	}

	public virtual bool isAvailable() {
		return available;
	}

	public virtual void obtain() {
		available = false;
	}

	/// <summary>
	/// Back to the pool, hidden unless hide is false.
	/// </summary>
	public virtual void release(bool hide) {
		available = true;
		flying = false;
		if (hide) {
			gameObject.SetActive(false);
		}
	}
}
