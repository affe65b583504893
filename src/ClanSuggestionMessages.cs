using System.Collections.Generic;
using Sfs2X.Entities.Data;

/// <summary>
/// The server's list of clans that look for members.
/// </summary>
public class ClanSuggestionMessages {
	/// <summary>
	/// Up to limit suggested clan tags ("arr" of strings).
	/// </summary>
	public class GetClanSuggestionMessage : BaseMessageObject {
		private int limit;

		public List<string> listClan { get; private set; }

		public GetClanSuggestionMessage(int limit) {
			this.limit = limit;
			listClan = new List<string>();
		}

		protected override string command {
			get { return "clan_suggestion_get"; }
		}

		protected override ISFSObject createMessage() {
			ISFSObject o = SFSObject.NewInstance();
			o.PutInt("limit", limit);
			return o;
		}

		protected override bool onExtensionResponse(string cmd, ISFSObject o) {
			listClan = new List<string>();
			ISFSArray arr = o.GetSFSArray("arr");
			for (int i = 0; arr != null && i < arr.Count; i++) {
				listClan.Add(arr.GetUtfString(i));
			}
			return base.onExtensionResponse(cmd, o);
		}
	}

	/// <summary>
	/// Puts the player's clan on the list.
	/// </summary>
	public class SubmitClanSuggestionMessage : BaseMessageObject {
		protected override string command {
			get { return "clan_suggestion_submit"; }
		}

		protected override ISFSObject createMessage() {
			ISFSObject o = SFSObject.NewInstance();
			o.PutUtfString("ts", ClanManager.instance.getClanTag());
			return o;
		}
	}
}
