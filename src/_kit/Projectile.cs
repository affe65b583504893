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

public class Projectile : MonoBehaviour {
	public UnityType damageType;
	public virtual void fire() { }
	public virtual float getCurrentDamage() { return default; }
	public virtual UnitV2 getOwnerUnit() { return default; }
	public virtual bool isAvailable() { return default; }
	public virtual void obtain() { }
	public ProjectileSpawnController.Projectiles projectile;
	public virtual void release(bool p0) { }
}
