/*
 * Two request types for the server's rewarded-ad extension. Each builds an SFSObject payload
 * carrying its reward key. The reward request also sends an interval. The view-time request reads
 * two longs from the response: the stored view time and the server's current time. Each also
 * exposes the client clock at the moment it is read, so a caller can map server times onto local
 * time.
 */
using Sfs2X.Util;
using Sfs2X.Requests;
using Sfs2X.Entities.Data;

public class AdmobMessagesV2 {
	public class ReceiveViewAdsRewardMessage : BaseMessageObject {
		public ReceiveViewAdsRewardMessage(string reward_key,int interval) {
			this.reward_key = reward_key;
			this.interval = interval;
		}

		protected override string command {
			get {
				return "receive_view_ads_reward_v2";
			}
		}
		/// <summary>
		/// Never assigned in this class, so it keeps its default of 0 unless the base class sets
		/// it.
		/// </summary>
		public long serverCurrentTime { get; private set; }
		public long userViewAdsTime { get; private set; }
		public long clientCurrentTime {
			get {
				return GameUtils.getCurrentTimeJava();
			}
		}


		public string reward_key { get; private set; }
		public int interval { get; private set; }
		protected override ISFSObject createMessage() {
			ISFSObject mes = SFSObject.NewInstance();
			mes.PutInt("interval",this.interval);
			mes.PutUtfString("reward_key",this.reward_key);
			return mes;
		}

		protected override bool onExtensionResponse(string cmd, ISFSObject o) {
			return base.onExtensionResponse(cmd, o);
		}
	}
	public class GetUserViewAdsTimeMessage : BaseMessageObject {
		public GetUserViewAdsTimeMessage(string reward_key) {
			this.reward_key = reward_key;
		}
		protected override string command {
			get {
				return "get_user_view_ads_time_v2";
			}
		}
		public string reward_key { get; private set; }
		protected override ISFSObject createMessage() {
			ISFSObject mes = SFSObject.NewInstance();
			mes.PutUtfString("reward_key",reward_key);
			return mes;
		}
		public long serverCurrentTime { get; private set; }
		public long userViewAdsTime { get; private set; }
		/// <summary>
		/// Evaluated on every read, not captured when the response arrives, so read it promptly
		/// inside the callback.
		/// </summary>
		public long clientCurrentTime {
			get {
				return GameUtils.getCurrentTimeJava();
			}
		}

		protected override bool onExtensionResponse(string cmd, ISFSObject o) {
			// The response key is spelled "expriredTime" here and must match the server's key
			// exactly; a different spelling reads a different field.
			this.userViewAdsTime = o.GetLong("expriredTime");
			this.serverCurrentTime = o.GetLong("current");
			return base.onExtensionResponse(cmd, o);
		}	
	}

}
