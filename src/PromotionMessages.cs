/*
 * Three server request messages for promotion codes. GetPromotionMessage fetches the player's
 * code, the time a code was received and the list of rewards. ClaimPromotionMessage sends a code
 * and gets back either a diamond amount or an error code, and shows a notice for the known errors.
 * ReceivePromotionMessage sends a single reward object back and adds nothing to the base handling
 * of the reply.
 */
using Sfs2X.Entities.Data;

public class PromotionMessages
{
	public class GetPromotionMessage : BaseMessageObject
	{
		public string promotionCode { get; private set; }

		public long receiveRewardTime { get; private set; }

		public ISFSArray rewardArray { get; private set; }

		/// <summary>
		/// True while receive_code_time is 0 or negative. It reads 0 before any reply has been
		/// handled.
		/// </summary>
		public bool canShowClaim
		{
			get
			{
				return receiveRewardTime <= 0;
			}
		}

		/// <summary>
		/// True as soon as any reward entry has received set to false; an empty array gives false.
		/// rewardArray is only set by onExtensionResponse, so this is meant to be read after the
		/// reply.
		/// </summary>
		public bool haveReward
		{
			get
			{
				ISFSObject reward = null;
				for (int i = 0; i < rewardArray.Count; i++)
				{
					reward = rewardArray.GetSFSObject(i);
					if (!reward.GetBool("received"))
					{
						return true;
					}
				}
				return false;
			}
		}

		protected override string command
		{
			get
			{
				return "get_promotion_code";
			}
		}

		protected override bool onExtensionResponse(string cmd, ISFSObject o)
		{
			promotionCode = o.GetUtfString("promotion_code");
			receiveRewardTime = o.GetLong("receive_code_time");
			rewardArray = o.GetSFSArray("rewards");
			return base.onExtensionResponse(cmd, o);
		}
	}

	public class ClaimPromotionMessage : BaseMessageObject
	{
		public string promotionCode { get; private set; }

		public int diamond { get; private set; }

		public int errorCode { get; private set; }

		protected override string command
		{
			get
			{
				return "claim_promotion_reward";
			}
		}

		public ClaimPromotionMessage(string promotionCode)
		{
			this.promotionCode = promotionCode;
		}

		protected override ISFSObject createMessage()
		{
			ISFSObject message = Sfs2X.Entities.Data.SFSObject.NewInstance();
			message.PutUtfString("promotion_code", promotionCode);
			return message;
		}

		protected override bool onExtensionResponse(string cmd, ISFSObject o)
		{
			// Error replies set errorCode and leave diamond at 0; successful replies set diamond
			// and leave errorCode at 0.
			if (o.ContainsKey("errorCode"))
			{
				int code = o.GetInt("errorCode");
				errorCode = code;
				// Code 1 and code 2 each show their own notice; any other code is only stored in
				// errorCode.
				if (code == 1)
				{
					new YouAreNotNewUserNotificationAdapter().show();
				}
				else if (code == 2)
				{
					new WrongCodeInvitationNotificationAdapter().show();
				}
			}
			else
			{
				diamond = o.GetInt("d");
			}
			return base.onExtensionResponse(cmd, o);
		}
	}

	public class ReceivePromotionMessage : BaseMessageObject
	{
		public ISFSObject reward { get; private set; }

		protected override string command
		{
			get
			{
				return "receive_promotion_reward";
			}
		}

		public ReceivePromotionMessage(ISFSObject reward)
		{
			this.reward = reward;
		}

		protected override ISFSObject createMessage()
		{
			ISFSObject message = Sfs2X.Entities.Data.SFSObject.NewInstance();
			message.PutSFSObject("reward", reward);
			return message;
		}

		protected override bool onExtensionResponse(string cmd, ISFSObject o)
		{
			return base.onExtensionResponse(cmd, o);
		}
	}
}
