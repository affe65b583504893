/*
 * Two server request messages for ad rewards, built on BaseMessageObject. Both read the "time" and
 * "current" longs from the reply and record the local clock when the reply arrives, so callers can
 * compare server time with client time. The reward message also sends the current reward object
 * and interval from the AdmobRewardAdsController singleton, together with a caller-given reward
 * key.
 */
using Sfs2X.Entities.Data;

public class AdmobMessages
{
	public class ReceiveViewAdsRewardMessage : BaseMessageObject
	{
		protected override string command
		{
			get
			{
				return "receive_view_ads_reward";
			}
		}

		public long serverCurrentTime { get; private set; }

		public long userViewAdsTime { get; private set; }

		public long clientCurrentTime { get; private set; }

		public string reward_key { get; private set; }

		public ReceiveViewAdsRewardMessage(string reward_key)
		{
			this.reward_key = reward_key;
		}

		protected override ISFSObject createMessage()
		{
			ISFSObject message = Sfs2X.Entities.Data.SFSObject.NewInstance();
			// Reads reward and interval from the singleton at build time, so the values sent are
			// whatever it holds when the message is created.
			message.PutSFSObject("reward", AdmobRewardAdsController.instance.reward);
			message.PutInt("interval", AdmobRewardAdsController.instance.interval_hour);
			message.PutUtfString("reward_key", reward_key);
			return message;
		}

		protected override bool onExtensionResponse(string cmd, ISFSObject o)
		{
			userViewAdsTime = o.GetLong("time");
			serverCurrentTime = o.GetLong("current");
			// Taken when the reply is handled, so subtracting it from serverCurrentTime gives the
			// server-minus-client clock offset.
			clientCurrentTime = GameUtils.getCurrentTimeJava();
			return base.onExtensionResponse(cmd, o);
		}
	}

	public class GetUserViewAdsTimeMessage : BaseMessageObject
	{
		protected override string command
		{
			get
			{
				return "get_user_view_ads_time";
			}
		}

		public long serverCurrentTime { get; private set; }

		public long userViewAdsTime { get; private set; }

		public long clientCurrentTime { get; private set; }

		protected override bool onExtensionResponse(string cmd, ISFSObject o)
		{
			userViewAdsTime = o.GetLong("time");
			serverCurrentTime = o.GetLong("current");
			clientCurrentTime = GameUtils.getCurrentTimeJava();
			return base.onExtensionResponse(cmd, o);
		}
	}
}
