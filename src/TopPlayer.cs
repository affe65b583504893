/*
 * Holds one leaderboard row. A row is built from a server ranking entry (rank, tag, score) that
 * still lacks profile data, as an empty placeholder, or from a SmartFox User. setData later fills
 * the profile fields from a fetched user-data object and sets isGetData, which the controllers use
 * to decide which rows to list.
 */
using UnityEngine;
using Sfs2X.Core;
using Sfs2X.Logging;
using Sfs2X.Requests;
using Sfs2X.Entities;
using Sfs2X.Entities.Data;
using Sfs2X.Entities.Match;
using Sfs2X.Entities.Variables;

public class TopPlayer {

	#region Key
	private const string KEY_PLAYER_TAG_STRING = "u";
	#endregion

	private ISFSObject playerData;

	public string playerTag {
		get {
			return _playerTag;
		}
	}

	public string nickname {
		get {
			return _nickname;
		}
	}
	
	public int vp {
		get {
			return _vp;
		}
	}

	public int xp {
		get {
			return _xp;
		}
	}
	
	public string clanName {
		get {
			return _clanName;
		}
	}
	
	public string clanTag {
		get {
			return _clanTag;
		}
	}
	
	public int rank {
		get {
			return _rank;
		}
	}

	public bool isOnline {
		get {
			return _isOnline;
		}
	}
	#region Private variables
	private string _playerTag;
	
	private string _nickname;
	
	private int _vp = 0;
	
	private int _xp = 0;

	private string _clanName = string.Empty;
	
	private string _clanTag = string.Empty;
	
	private int _rank;

	private bool _isOnline;
	#endregion

	public bool isGetData {
		get;
		private set;
	}

	public bool isWaiting {
		get;
		private set;
	}
	/// <summary>
	/// The rank arrives as a long and is narrowed to int. The score is kept as vp until setData
	/// replaces it with the fetched "vp".
	/// </summary>
	public TopPlayer (ISFSObject dataRank) {
		_rank = (int)dataRank.GetLong ("rank");
		_playerTag = dataRank.GetUtfString ("m");
		_vp = dataRank.GetInt ("score");
		isGetData = false;
		isWaiting = false;
	}

	/// <summary>
	/// Placeholder row: isWaiting marks it for removal by the controllers' clearWaiting, and
	/// isGetData is true so it is listed like a loaded row.
	/// </summary>
	public TopPlayer (int rankWaiting = 999){
		_rank = rankWaiting;
		isGetData = true;
		isWaiting = true;
	}

	/// <summary>
	/// isGetData and isWaiting keep their default of false here.
	/// </summary>
	public TopPlayer (User user) {
		playerData = SFSObject.NewInstance ();
		_playerTag = user.Name;
		_nickname = UserController.getUserNickname (user);
		_vp = UserController.getUserVP (user);
		_xp = UserController.getUserXP (user);
	}

	public void setData (ISFSObject playerData){
		this.playerData = playerData;
		_nickname = this.playerData.GetUtfString ("n");
		_xp = this.playerData.GetInt ("xp");
		_clanTag = this.playerData.GetUtfString("ts");
		_isOnline = this.playerData.GetBool ("is_online");
		_vp = this.playerData.GetInt("vp");
		isGetData = true;
	}
}
