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

public enum FXType { AtkDown = 1300, AttackUp = 1301, CurseSmoke = 1302, HitDamage = 1303, Lightning = 1304, MagicalDamageBarrier = 1305, Miss = 1306, PhysicShield = 1307 }
