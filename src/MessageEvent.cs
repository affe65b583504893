/*
 * Server requests for a character event, each a BaseMessageObject subclass that supplies a command
 * name and, where needed, its payload and response parsing. GetMaterialMessage sends an event id
 * and reads back a material string. GetUserMaterialEventMessage picks one event's character data
 * out of an array. GetRewardMessage sends an id plus a reward key.
 */
using Sfs2X.Entities.Data;
using System;

public class MessageEvent {
	

	public class GetMaterialMessage : BaseMessageObject {
		private string _id;
		public GetMaterialMessage(string id){
			_id = id;
		}

		protected override string command { get { return "character_event"; } }

		public string material{get; private set;}

		protected override ISFSObject createMessage(){
			ISFSObject dataObject = Sfs2X.Entities.Data.SFSObject.NewInstance();
			dataObject.PutUtfString("id", _id);
			return dataObject;
		}

		protected  override bool onExtensionResponse (string cmd, Sfs2X.Entities.Data.ISFSObject o) {
			// Key "c" is optional; when it is absent, material keeps its previous value, null on a
			// fresh object.
			if (o.ContainsKey("c")) {
				material = o.GetUtfString("c");
			}
			return base.onExtensionResponse (cmd, o);
		}
	}
		
	public class GetUserMaterialEventMessage : BaseMessageObject {
		private string _id;
		public GetUserMaterialEventMessage(string id){
			_id = id;
		}

		protected override string command { get { return "get_character_event"; } }

		public ISFSObject data {get; private set;}

		/// <summary>
		/// Scans "arr" for the entry whose "id" equals _id and keeps that entry's "characters"
		/// object; if none matches, data stays null. _id must be non-null because Equals is called
		/// on it.
		/// </summary>
		protected override bool onExtensionResponse (string cmd, ISFSObject o) {
			ISFSArray array = o.GetSFSArray ("arr");
			for (int i = 0; i < array.Count; i++) {
				ISFSObject data = array.GetSFSObject (i);
				string id = data.GetUtfString ("id");
				if (_id.Equals (id)) {
					this.data = data.GetSFSObject ("characters");
					break;
				}
			
			}
			return base.onExtensionResponse (cmd, o);
		}
	}

	public class GetRewardMessage : BaseMessageObject {
		private string _id;
		private string _keyReward;
		public GetRewardMessage(string id, string keyReward){
			_id = id;
			_keyReward = keyReward;
		}

		protected override string command { get { return "reward_character_event"; } }


		/// <summary>
		/// Sends the event id and the reward key, the latter under the field name "result".
		/// </summary>
		protected override ISFSObject createMessage(){
			ISFSObject dataObject = Sfs2X.Entities.Data.SFSObject.NewInstance();
			dataObject.PutUtfString("id", _id);
			dataObject.PutUtfString("result", _keyReward);
			return dataObject;
		}

		protected override bool onExtensionResponse (string cmd, ISFSObject o) {
			return base.onExtensionResponse (cmd, o);
		}
	}
}
