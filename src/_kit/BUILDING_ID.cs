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

public enum BUILDING_ID { CAVALRY_WARSHIP = 3200, REAPER_GARRISON = 3201, REAPER_WARSHIP = 3202, SUPPORT_GARRISON = 3203, SUPPORTER_WARSHIP = 3204, VANGUARD_WARSHIP = 3205 }
