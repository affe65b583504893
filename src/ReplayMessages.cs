/*
 * Builds the claim message for a replay's defense reward, sending the replay object whole under
 * "replay_data".
 */
using Sfs2X.Entities.Data;

public class ReplayMessages {

	public class UserClaimDefenseRewardMessage: BaseMessageObject {

		public UserClaimDefenseRewardMessage(ISFSObject replayItem): base() {
			this.replayItem = replayItem;
		}

		protected override string command {
			get {
				return "claim_replay_reward";
			}
		}

		public ISFSObject replayItem { get; private set; }

		protected override ISFSObject createMessage() {
			ISFSObject data = SFSObject.NewInstance();
			data.PutSFSObject("replay_data", replayItem);
			return data;
		}
	}

}
