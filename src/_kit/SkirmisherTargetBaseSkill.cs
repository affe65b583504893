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

public class SkirmisherTargetBaseSkill : MonoBehaviour {
	public virtual void animatorAttackCallBackEventForSound(int p0) { }
	public dynamic battleTurnController;
	public dynamic endPoint;
	public virtual void findTarget() { }
	public dynamic findTargetType;
	public bool isInSkill;
	public virtual void notifyOutOfSkillInTurn0() { }
	public ProjectileSpawnController.Projectiles projectile;
	public float radius;
	public virtual void runSkill() { }
	public virtual void setUnitData(ISFSObject p0) { }
	public UnitV2 target;
	public dynamic unit;
}
