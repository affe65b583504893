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

public enum UnitV2AnimState { AimAnim = 1200, Attack = 1201, Attack2 = 1202, Attack3 = 1203, AttackAnim = 1204, AttackSkillAnim = 1205, Die = 1206, Die1 = 1207, Die2 = 1208, Idle = 1209, underatk = 1210 }
