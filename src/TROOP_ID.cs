/// <summary>
/// Unit types by warship: the tens digit is the army type (TT vanguard 1x, TM reaper 2x, TA
/// supporter 3x, TH cavalry 4x) and an elite type is 1000 + the unit type.
/// </summary>
public enum TROOP_ID {
	TT1 = 11, TT2 = 12, TT3 = 13, TT4 = 14, TT5 = 15, TT6 = 16,
	TM1 = 21, TM2 = 22, TM3 = 23, TM4 = 24, TM5 = 25, TM6 = 26,
	TA1 = 31, TA2 = 32, TA3 = 33, TA4 = 34, TA6 = 36,
	TH1 = 41, TH2 = 42, TH3 = 43, TH4 = 44, TH6 = 46,
	TT1_ELITE = 1011, TT2_ELITE = 1012, TT3_ELITE = 1013, TT4_ELITE = 1014, TT5_ELITE = 1015, TT6_ELITE = 1016,
	TM1_ELITE = 1021, TM2_ELITE = 1022, TM3_ELITE = 1023, TM4_ELITE = 1024, TM5_ELITE = 1025, TM6_ELITE = 1026,
	TA1_ELITE = 1031, TA2_ELITE = 1032, TA3_ELITE = 1033, TA4_ELITE = 1034, TA6_ELITE = 1036,
	TH1_ELITE = 1041, TH2_ELITE = 1042, TH3_ELITE = 1043, TH4_ELITE = 1044, TH6_ELITE = 1046
}
