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

public enum BuildingType { ACADEMY = 3500, BARRACK = 3501, CASTLE = 3502, COLUSSUS = 3503, DEF_CAMP = 3504, DEF_GATE = 3505, DEF_TOWER = 3506, ELITE_TEMPLE = 3507, FOOD_STORAGE = 3508, FORGE = 3509, GOLD_STORAGE = 3510, GOLDMINE = 3511, GUNSHIP = 3512, HERO_ALTAR = 3513, OBSERVATORY = 3514, SIGN_ATTACK = 3515, SIGN_DEFENCE = 3516, VAULT = 3517, WHEATFIELD = 3518 }
