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

public enum TROOP_ID { TA1 = 4300, TA1_ELITE = 4301, TA2 = 4302, TA2_ELITE = 4303, TA3 = 4304, TA3_ELITE = 4305, TA4 = 4306, TA4_ELITE = 4307, TA6 = 4308, TA6_ELITE = 4309, TH1 = 4310, TH1_ELITE = 4311, TH2 = 4312, TH2_ELITE = 4313, TH3 = 4314, TH3_ELITE = 4315, TH4 = 4316, TH4_ELITE = 4317, TH6 = 4318, TH6_ELITE = 4319, TM1 = 4320, TM1_ELITE = 4321, TM2 = 4322, TM2_ELITE = 4323, TM3 = 4324, TM3_ELITE = 4325, TM4 = 4326, TM4_ELITE = 4327, TM5 = 4328, TM5_ELITE = 4329, TM6 = 4330, TM6_ELITE = 4331, TT1 = 4332, TT1_ELITE = 4333, TT2 = 4334, TT2_ELITE = 4335, TT3 = 4336, TT3_ELITE = 4337, TT4 = 4338, TT4_ELITE = 4339, TT5 = 4340, TT5_ELITE = 4341, TT6 = 4342, TT6_ELITE = 4343 }
