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

public class Skill : MonoBehaviour {
	public virtual void animatorAttackCallBackEventForSound(int p0) { }
	public virtual void animatorAttackCallBackEventInSkill(int p0) { }
	public AttackType attackType;
	public dynamic battleAdapter;
	public dynamic battleTurnController;
	public virtual void findTarget() { }
	public virtual void FixedUpdateMe() { }
	public virtual float getCurrentDamage(UnitV2 p0) { return default; }
	public virtual void init() { }
	public virtual bool isHaveFurySkill() { return default; }
	public bool isInSkill;
	public virtual void loadRequiredResources() { }
	public dynamic myTransform;
	public virtual void notifyOutOfSkillInTurn() { }
	public virtual void notifyOutOfSkillInTurn0() { }
	public virtual void notifyOutOfTargetInTurn0() { }
	public virtual void onProjectileFinished(Projectile p0) { }
	protected virtual void playATKAnim() { }
	public virtual void postLoadRequiredResources() { }
	public virtual void runSkill() { }
	public virtual void setUnitData(ISFSObject p0) { }
	public dynamic skillType;
	public UnitV2 target;
	public UnitV2 unit;
}
