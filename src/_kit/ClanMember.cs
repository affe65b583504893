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

public class ClanMember {
	public ClanMember(ISFSObject p0) { }
	public bool IsItMe;
	public bool IsOnline;
	public long memberLastLoginTime;
	public string memberName;
	public int memberRole;
	public string memberScroll;
	public string memberTag;
	public int memberTurn;
	public dynamic memberVP;
	public dynamic memberXP;
	public void updateScroll(int p0) { }
	public int warTurn;
}
