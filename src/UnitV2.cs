using System;
using System.Collections.Generic;
using Sfs2X.Entities.Data;
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// One fighter on the battlefield: a troop, a hero, a gate or a tower. Its stats come from its
/// master-data row (unitInfo) plus the runes of its type; its skills are the Skill components of
/// its view, the first Atk one for its army's turn and the Fury one for the fury turns.
/// </summary>
public class UnitV2 : MonoBehaviour, IBeginDragHandler, IDragHandler {
	[Header("Set in the view.")]
	public Animator animator;
	public GameObject showHitGate;
	public GameObject bullseye;

	[Header("Set when the unit is spawned.")]
	public BattleTurnController battleTurnController;
	public int unitId;
	public int unitTypeId;
	public int spawnIndex;
	public ArmyType armyType;
	public UnityType unitType;
	public UnitSide unitSide;
	public bool isMyUnit;
	public ISFSObject unitInfo;
	public Location unitLocation = new Location();
	public int unitTurnCount;
	public bool isLockLayout;
	public bool isDead;
	public Skill currentSkill;
	public Transform myTransform;

	public List<SkillEffect> skillEffectList = new List<SkillEffect>();
	public float runeHpBonus;
	public float runeArmorBonus;
	public float runeMeleeBonus;
	public float runeRangedBonus;
	public float runeDamBlBonus;
	public float runeDamMaBonus;
	public float runeDamBaBonus;
	/// <summary>What is left of the physic and the magic shield.</summary>
	public int damageBlock;
	public int magicalDamageBarrier;
	public float currentHP;
	private float fury;
	private bool dragMainCamera;
	private float lastDragX;

	private UnitFXController fxController;
	private DieController dieController;
	private UnitGetDamageAnimator damageAnimator;

	/// <summary>
	/// The place in the formation: row 0 to 4 from the top, column 0 at the front.
	/// </summary>
	public class Location {
		public int row;
		public int column;
	}

	void Awake() {
		myTransform = transform;
		fxController = new UnitFXController(this);
		dieController = GetComponent<DieController>();
		damageAnimator = GetComponent<UnitGetDamageAnimator>();
		if (damageAnimator != null) {
			damageAnimator.init();
		}
	}

	public void setData(BattleTurnController controller, int unitId, UnitSide side, bool isMyUnit, ISFSObject unitInfo, int spawnIndex) {
		this.battleTurnController = controller;
		this.unitId = unitId;
		this.unitTypeId = UnitManager.getType(unitId);
		this.unitSide = side;
		this.isMyUnit = isMyUnit;
		this.unitInfo = unitInfo;
		this.spawnIndex = spawnIndex;
		this.unitType = (UnityType)unitInfo.GetInt("type");
		if (isHero()) {
			armyType = (ArmyType)HeroManager.getArmyType(unitId);
		} else if (isGate() || isTower()) {
			armyType = ArmyType.Building;
		} else {
			armyType = UnitManager.armyTypeOf(unitId);
		}
		if (dieController != null) {
			dieController.unit = this;
			dieController.battleController = controller;
		}
		foreach (Skill skill in gameObject.GetComponents<Skill>()) {
			skill.unit = this;
			skill.init();
			skill.setUnitData(unitInfo);
		}
		resetStats();
	}

	/// <summary>
	/// Full hp and full shields, the runes counted.
	/// </summary>
	void resetStats() {
		currentHP = getHP();
		damageBlock = (int)getDamBlock();
		magicalDamageBarrier = (int)getMagicalDamBarrier();
	}

	public bool isHero() {
		return HeroManager.isHero(unitId);
	}

	public bool isGate() {
		return unitId / 1000 == 5;
	}

	public bool isTower() {
		return unitId / 1000 == 6;
	}

	public bool isUnit() {
		return !isHero() && !isGate() && !isTower();
	}

	/// <summary>
	/// The skill the unit uses in a turn: its fury skill in a fury turn, when it has the fury for it,
	/// else its attack.
	/// </summary>
	public Skill getSkill(bool isFuryTurn) {
		foreach (Skill skill in gameObject.GetComponents<Skill>()) {
			if (isFuryTurn ? skill.skillType == SkillType.Fury && skill.isHaveFurySkill() : skill.skillType == SkillType.Atk) {
				return skill;
			}
		}
		return null;
	}

	float stat(string key) {
		return unitInfo.ContainsKey(key) ? unitInfo.GetFloat(key) : 0f;
	}

	public float getHP() {
		return stat("hp") + runeHpBonus;
	}

	public float getArmor() {
		return stat("armor") + runeArmorBonus;
	}

	public float getMeleeDamage() {
		return stat("melee_atk") + runeMeleeBonus;
	}

	public float getRangedDamage() {
		return stat("ranged_atk") + runeRangedBonus;
	}

	public float getDamBlock() {
		return stat("damage_block") + runeDamBlBonus;
	}

	public float getMagicalDamBarrier() {
		return stat("magic_damage_barrier") + runeDamMaBonus;
	}

	public float getCurrentDamageBarrier() {
		return stat("damage_barrier") + runeDamBaBonus;
	}

	/// <summary>
	/// The share of magic damage the unit shrugs off, 0 to 1.
	/// </summary>
	public float getMagicalResistance() {
		return stat("magic_resistance");
	}

	/// <summary>
	/// The strength the scout screen weighs: hp raised by armor, plus the attack of the army's kind
	/// (melee for infantry, cavalry and gates, ranged for the others), as a hero's power is counted.
	/// </summary>
	public float getPower() {
		int powerType = (int)armyType;
		if (isGate()) {
			powerType = (int)ArmyType.Infantry;
		} else if (isTower()) {
			powerType = (int)ArmyType.Supporter;
		}
		return HeroManager.getPower(powerType * 100, getHP(), getArmor(), getMeleeDamage(), getRangedDamage());
	}

	/// <summary>
	/// Adds the bonuses of the runes placed on this unit's type, as the troop info counts them: armor,
	/// attack, hp and the shields by a share of the base stat.
	/// </summary>
	public void applyRune(ISFSObject runes) {
		runeHpBonus = runeArmorBonus = runeMeleeBonus = runeRangedBonus = runeDamBlBonus = runeDamMaBonus = runeDamBaBonus = 0;
		if (runes != null) {
			foreach (string key in runes.GetKeys()) {
				ISFSObject rune = runes.GetSFSObject(key);
				ISFSObject runeType = RuntimeCenterData.RUNE_LIST.GetSFSObject(rune.GetInt(GameDefine.Rune.R_TYPE_INT).ToString());
				if (runeType == null || Array.IndexOf(runeType.GetIntArray("unit_type"), unitTypeId) < 0) {
					continue;
				}
				ISFSObject percent = RuneManager.getPercentStatsFromRunes(rune);
				runeArmorBonus += stat("armor") * percent.GetFloat("armor_percent");
				runeMeleeBonus += stat("melee_atk") * percent.GetFloat("melee_atk_percent");
				runeRangedBonus += stat("ranged_atk") * percent.GetFloat("ranged_atk_percent");
				runeDamMaBonus += stat("magic_damage_barrier") * percent.GetFloat("magic_damage_resistance_percent");
				runeHpBonus += stat("hp") * percent.GetFloat("hp_percent");
				runeDamBaBonus += percent.GetFloat("magical_damage_barrier_percent");
				runeDamBlBonus += (int)(stat("damage_block") * percent.GetFloat("magical_damage_barrier_percent"));
			}
		}
		resetStats();
	}

	public void addSkillEffect(SkillEffect skillEffect) {
		skillEffect.owner = this;
		skillEffectList.Add(skillEffect);
	}

	/// <summary>
	/// What the skill effects of both units add to a blow: the target's incoming share and the
	/// attacker's outgoing share.
	/// </summary>
	public float getAmplifyingIncomingDamage(UnitV2 from, UnitV2 to, UnityType damageType, AttackType atkType) {
		float rate = 0;
		for (int i = 0; i < skillEffectList.Count; i++) {
			rate += skillEffectList[i].public_amplifyingIncomingDamage(from, to, damageType, atkType);
		}
		if (from != null) {
			for (int i = 0; i < from.skillEffectList.Count; i++) {
				rate += from.skillEffectList[i].public_amplifyingOutgoingDamage(from, to, damageType, atkType);
			}
		}
		return rate;
	}

	public float getReducingIncomingDamage(UnitV2 from, UnitV2 to, UnityType damageType, AttackType atkType) {
		float rate = 0;
		for (int i = 0; i < skillEffectList.Count; i++) {
			rate += skillEffectList[i].public_reducingIncomingDamage(from, to, damageType, atkType);
		}
		return rate;
	}

	public void onGetDamage(float damage) {
		if (isDead) {
			return;
		}
		currentHP -= damage;
		if (currentHP <= 0) {
			currentHP = 0;
			isDead = true;
			dieController.notifyDie();
		}
	}

	public void onGetDamage(DamageEffect damageEffect) {
		if (!isDead && damageAnimator != null) {
			damageAnimator.onGetDamage();
		}
	}

	public void onGetMagicShieldDamage(float damage) {
		magicalDamageBarrier -= (int)damage;
		addFX(FXType.MagicalDamageBarrier);
	}

	public void onGetPhysicShieldDamage(float damage) {
		damageBlock -= (int)damage;
		addFX(FXType.PhysicShield);
	}

	public void onMakeDamageByMe(DamageEffect damageEffect) {
		for (int i = 0; i < skillEffectList.Count; i++) {
			skillEffectList[i].onOwnerMakeDamage(damageEffect);
		}
	}

	/// <summary>
	/// The target side of a miss: the unit keeps its stance instead of flinching.
	/// </summary>
	public void evade(UnitV2 from, UnitV2 to) {
		playAnim(UnitV2AnimState.Idle.ToString());
	}

	/// <summary>
	/// The attacker side of a miss: the miss shows over the target.
	/// </summary>
	public void missTarget(UnitV2 from, UnitV2 to) {
		to.addFX(FXType.Miss);
	}

	public float getFury() {
		return fury;
	}

	public void addFury(float value, float max) {
		fury = Math.Min(fury + value, max);
	}

	public void useFury(int value) {
		fury -= value;
	}

	public void addFX(FXType fx) {
		fxController.addFX(fx);
	}

	public void updateFX() {
		fxController.updateFX();
	}

	public void addSoundFX(SoundType soundType) {
		SoundEffectController.spawn0(soundType);
	}

	public void playAnim(string state) {
		animator.Play(state);
	}

	public void playAimAnim(UnitV2AnimState state) {
		playAnim(state.ToString());
	}

	public void playAttackAnim(UnitV2AnimState state) {
		playAnim(state.ToString());
	}

	public void playDieAnim(UnitV2AnimState state) {
		playAnim(state.ToString());
	}

	public void addClickOnUnitHandler() {
		gameObject.AddComponent<ClickOnUnitHandler>().unit = this;
	}

	/// <summary>
	/// Dragging the unit drags the battle camera, as dragging the field does.
	/// </summary>
	public void addDragMainCameraHandler() {
		dragMainCamera = true;
	}

	public void OnBeginDrag(PointerEventData eventData) {
		lastDragX = eventData.position.x;
	}

	public void OnDrag(PointerEventData eventData) {
		if (dragMainCamera) {
			BattleCameraController.getIns().dragCamera(eventData.position.x - lastDragX);
			lastDragX = eventData.position.x;
		}
	}

	public void showUserSelectedBulleye(bool show) {
		if (bullseye != null) {
			bullseye.SetActive(show);
		}
	}

	public void removeUserSelectedBulleye() {
		showUserSelectedBulleye(false);
	}

	public override string ToString() {
		return string.Format("[UnitV2 {0} {1} r{2}c{3} hp {4}]", unitId, unitSide, unitLocation.row, unitLocation.column, currentHP);
	}
}
