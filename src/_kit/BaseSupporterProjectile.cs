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

public class BaseSupporterProjectile : Projectile {
	public void setCrossCount(int p0, float p1) { }
	public void setData(dynamic p0, dynamic p1, Vector3 p2, Vector3 p3, float p4, SupporterBaseSkill p5) { }
	public void setTargetList(List<UnitV2> p0) { }
}
