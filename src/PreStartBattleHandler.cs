using Sfs2X;
using Sfs2X.Core;
using Sfs2X.Entities.Data;

/// <summary>
/// Asks the server to start the battle (the battle kind's start command, which takes the cost) and
/// starts the fight when it agrees. A battle with no start command starts at once.
/// </summary>
public class PreStartBattleHandler {
	private static PreStartBattleHandler ins;
	private SmartFox sfs;
	private string command;

	public static PreStartBattleHandler getIns() {
		if (ins == null) {
			ins = new PreStartBattleHandler();
		}
		return ins;
	}

	public void sendStartBattle() {
		IBattleAdapter adapter = BattleTurnController.getIns().battleDataAdapter;
		command = adapter.startCommand;
		if (command == null) {
			BattleTurnController.getIns().startFight();
			return;
		}
		stopListening();
		sfs = SmartFoxConnection.getConnection();
		if (sfs != null) {
			sfs.AddEventListener(SFSEvent.EXTENSION_RESPONSE, onResponse);
		}
		adapter.sendStartBattle();
	}

	/// <summary>
	/// An answer with an errorCode refuses the start: the start button comes back.
	/// </summary>
	private void onResponse(BaseEvent e) {
		if (!command.Equals((string)e.Params["cmd"])) {
			return;
		}
		stopListening();
		ISFSObject o = (ISFSObject)e.Params["params"];
		BattleTurnController controller = BattleTurnController.getIns();
		if (controller == null) {
			return;
		}
		if (o != null && o.ContainsKey("errorCode")) {
			controller.startBattleHandler.gameObject.SetActive(true);
		} else {
			controller.startFight();
		}
	}

	private void stopListening() {
		if (sfs != null) {
			sfs.RemoveEventListener(SFSEvent.EXTENSION_RESPONSE, onResponse);
			sfs = null;
		}
	}
}
