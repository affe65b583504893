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

public enum PaymentMethod { DIAMOND = 2800, GOOGLE_INAPP = 2801, IOS_INAPP = 2802, UNKNOW = 2803 }
