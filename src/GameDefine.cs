/// <summary>
/// Keys of the server's data. Each constant's name ends with the type of its value (_INT, _LONG,
/// _FLOAT, _STRING); the key is the rest of the name in lower case.
/// </summary>
public static class GameDefine {
	/// <summary>Keys of the login answer's server clock.</summary>
	public static class GMT {
		public const string GMT_LONG = "gmt";
	}

	/// <summary>Keys of the login answer.</summary>
	public static class Setup {
		public const string LOGIN_TYPE = "login_type";
		/// <summary>The user's login name; the server answers it under this reserved key.</summary>
		public const string NEW_LOGIN_NAME = "$FS_NEW_LOGIN_NAME";
	}

	/// <summary>Keys of a world-map land.</summary>
	public static class Land {
		public const string L_ID_INT = "l_id";
		public const string UPDATE_TIME_LONG = "update_time";
	}

	/// <summary>Keys of a rune and of the rune queue.</summary>
	public static class Rune {
		public const string R_UUID_STRING = "r_uuid";
		public const string R_CLASS_INT = "r_class";
		public const string R_TYPE_INT = "r_type";
		public const string R_GEM_INT = "r_gem";
		public const string R_PERCENT_FLOAT = "r_percent";
		public const string R_FINISH_TIME_LONG = "r_finish_time";
		public const string R_EXPIRE_TIME_LONG = "r_expire_time";
	}
}
