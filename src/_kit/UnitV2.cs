// THROWAWAY wave-2 kit declaration (not the game): delete this file when the real class is written.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using Sfs2X;
using Sfs2X.Core;
using Sfs2X.Entities;
using Sfs2X.Entities.Data;

public class UnitV2 : MonoBehaviour {
	public void addFX(dynamic p0) { }
	public void addSkillEffect(dynamic p0) { }
	public void addSoundFX(SoundType p0) { }
	public dynamic animator;
	public ArmyType armyType;
	public dynamic battleTurnController;
	public int damageBlock;
	public void evade(UnitV2 p0, UnitV2 p1) { }
	public dynamic getAmplifyingIncomingDamage(UnitV2 p0, UnitV2 p1, UnityType p2, AttackType p3) { return default; }
	public float getArmor() { return default; }
	public float getCurrentDamageBarrier() { return default; }
	public float getDamBlock() { return default; }
	public int getFury() { return default; }
	public float getHP() { return default; }
	public float getMagicalDamBarrier() { return default; }
	public float getMagicalResistance() { return default; }
	public float getMeleeDamage() { return default; }
	public float getRangedDamage() { return default; }
	public dynamic getReducingIncomingDamage(UnitV2 p0, UnitV2 p1, UnityType p2, AttackType p3) { return default; }
	public bool isGate() { return default; }
	public bool isHero() { return default; }
	public bool isMyUnit;
	public bool isTower() { return default; }
	public bool isUnit() { return default; }
	public int magicalDamageBarrier;
	public void missTarget(UnitV2 p0, UnitV2 p1) { }
	public dynamic myTransform;
	public void onGetDamage(dynamic p0) { }
	public void onGetMagicShieldDamage(float p0) { }
	public void onGetPhysicShieldDamage(float p0) { }
	public void onMakeDamageByMe(DamageEffect p0) { }
	public void playAimAnim(dynamic p0) { }
	public void playAnim(dynamic p0) { }
	public void playAttackAnim(dynamic p0) { }
	public void playDieAnim(dynamic p0) { }
	public float runeArmorBonus;
	public float runeDamBaBonus;
	public float runeDamBlBonus;
	public float runeDamMaBonus;
	public float runeHpBonus;
	public float runeMeleeBonus;
	public float runeRangedBonus;
	public dynamic showHitGate;
	public List<dynamic> skillEffectList;
	public int unitId;
	public int spawnIndex;
	public dynamic unitInfo;
	public dynamic unitLocation;
	public dynamic unitSide;
	public int unitTurnCount;
	public dynamic unitType;
	public int unitTypeId;
	public void useFury(int p0) { }
}
