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

public class CampaignBattleDataBuilder {
	public CampaignBattleDataBuilder(dynamic p0, ISFSObject p1, bool p2, bool p3) { }
	public ISFSObject battleData;
	public void setBattleType(dynamic p0) { }
	public void setEnvironment(EnvironmentBattle p0) { }
}
