using Sfs2X.Entities.Data;

public class ClanMessages {
	/// <summary>
	/// The fields of a clan that the clan panels read, as clan_get_info names them.
	/// </summary>
	public static ISFSArray clanInfoFields() {
		ISFSArray fields = SFSArray.NewInstance();
		foreach (string field in new string[] { "ns", "quota", "ts", "li", "members", "ds", "pi", "scroll", "ti", "eti", "required_lv", "required_vp", "atk_cam_id", "def_end", "camp_id", "cam_end" }) {
			fields.AddUtfString(field);
		}
		return fields;
	}

	/// <summary>
	/// One clan's info: clan_get_info for the tag, answered with "arr" and the request id back;
	/// output is the clan's object, or null when the server knows no such clan.
	/// </summary>
	public class GetClanInfoMessage : BaseMessageObject {
		private string clanTag;
		private string requestId;

		public ISFSObject output { get; private set; }

		public GetClanInfoMessage(string clanTag, string requestId) {
			this.clanTag = clanTag;
			this.requestId = requestId;
		}

		protected override string command {
			get { return "clan_get_info"; }
		}

		protected override ISFSObject createMessage() {
			ISFSObject o = SFSObject.NewInstance();
			ISFSArray tags = SFSArray.NewInstance();
			tags.AddUtfString(clanTag);
			o.PutSFSArray("clan_tag_arr", tags);
			o.PutSFSArray("params", clanInfoFields());
			o.PutUtfString("request_id", requestId);
			return o;
		}

		/// <summary>
		/// Answers to other requests of the same command are left to them.
		/// </summary>
		protected override bool onExtensionResponse(string cmd, ISFSObject o) {
			if (o == null || o.GetUtfString("request_id") != requestId) {
				return false;
			}
			ISFSArray arr = o.GetSFSArray("arr");
			output = arr != null && arr.Count > 0 ? arr.GetSFSObject(0) : null;
			return base.onExtensionResponse(cmd, o);
		}
	}
}
