using Sfs2X.Entities.Data;
using UnityEngine;

/// <summary>
/// What a unit does in its turn. The turn controller calls runSkill when the turn begins and
/// FixedUpdateMe on every fixed step (0.032 s) while isInSkill; the skill ends its turn with one of
/// the notify calls. This base strikes in melee: the target in front, blowCount blows, one every
/// hitTime seconds, and the turn ends attackTime seconds after the last one. Ranged kinds override
/// it.
/// </summary>
public class Skill : MonoBehaviour {
	public UnitV2 unit;
	public UnitV2 target;
	public AttackType attackType;
	public SkillType skillType;
	public bool isInSkill;
	public Transform myTransform;
	public float hitTime = 0.48f;
	public float attackTime = 0.48f;
	private float meleeFixUpdateCount;
	private int blowsDone;

	public BattleTurnController battleTurnController {
		get { return unit.battleTurnController; }
	}

	public IBattleAdapter battleAdapter {
		get { return battleTurnController.battleDataAdapter; }
	}

	protected virtual int blowCount {
		get { return 1; }
	}

	void Awake() {
		myTransform = transform;
	}

	public virtual void init() {
	}

	public virtual void setUnitData(ISFSObject unitData) {
	}

	public virtual void loadRequiredResources() {
	}

	public virtual void postLoadRequiredResources() {
	}

	public virtual bool isHaveFurySkill() {
		return false;
	}

	public virtual void runSkill() {
		isInSkill = true;
		unit.currentSkill = this;
		meleeFixUpdateCount = 0;
		blowsDone = 0;
		if (attackType == AttackType.Melee) {
			findTarget();
			if (target == null) {
				notifyOutOfTargetInTurn0();
				return;
			}
			playATKAnim();
		}
	}

	public virtual void FixedUpdateMe() {
		if (!isInSkill || attackType != AttackType.Melee) {
			return;
		}
		meleeFixUpdateCount += 0.032f;
		if (blowsDone < blowCount && meleeFixUpdateCount >= hitTime * (blowsDone + 1)) {
			blowsDone++;
			if (target == null || target.isDead) {
				findTarget();
			}
			if (target != null) {
				DamageCalculator.getIns().makeDamage(this, target);
			}
		}
		if (meleeFixUpdateCount >= hitTime * blowCount + attackTime) {
			notifyOutOfSkillInTurn();
		}
	}

	/// <summary>
	/// The enemy in front of the unit: in its row, else the nearest one.
	/// </summary>
	public virtual void findTarget() {
		FindTargetController.getIns().findTarget(unit, ref target, FindTargetType.CavalryAttack);
	}

	public virtual float getCurrentDamage(UnitV2 target) {
		return attackType == AttackType.Ranged ? unit.getRangedDamage() : unit.getMeleeDamage();
	}

	protected virtual void playATKAnim() {
		unit.playAttackAnim(UnitV2AnimState.AttackAnim);
	}

	public virtual void onProjectileFinished(Projectile projectile) {
	}

	/// <summary>
	/// Animation events of the unit's attack clips, with the number of the event.
	/// </summary>
	public virtual void animatorAttackCallBackEventForSound(int unitAnim) {
	}

	public virtual void animatorAttackCallBackEventInSkill(int unitAnim) {
	}

	/// <summary>
	/// The skill is done for this turn; the unit goes back to idle.
	/// </summary>
	public virtual void notifyOutOfSkillInTurn() {
		isInSkill = false;
		unit.playAnim(UnitV2AnimState.Idle.ToString());
	}

	/// <summary>
	/// The skill is done for this turn, the unit keeping its pose.
	/// </summary>
	public virtual void notifyOutOfSkillInTurn0() {
		isInSkill = false;
	}

	/// <summary>
	/// The skill found no one to strike this turn.
	/// </summary>
	public virtual void notifyOutOfTargetInTurn0() {
		isInSkill = false;
	}
}
