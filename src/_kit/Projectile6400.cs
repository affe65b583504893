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

public class Projectile6400 : Projectile {
	public void customFire(List<UnitV2> p0, Vector3 p1, dynamic p2, float p3, dynamic p4, float p5) { }
	public dynamic fromSide;
	public Tower_6400 fromSkill;
}
