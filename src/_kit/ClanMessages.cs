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

public class ClanMessages {
	public class GetClanInfoMessage {
		public GetClanInfoMessage(string p0, string p1) { }
		public dynamic addCallback(ShowClanInfoData p0) { return default; }
		public ISFSObject output;
	}
}
