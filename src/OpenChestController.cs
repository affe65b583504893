using System.Text;
using Sfs2X.Entities.Data;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The chest panel: the closed chest first, and once it is tapped, what it holds (the amounts in
/// its data, nested ones such as materials and gems included). Closing tells m's callbacks; a chest
/// from a battle's end (comebackScene 1) then leaves the battle.
/// </summary>
public class OpenChestController : MonoBehaviour {
	public GameObject closedChest;
	public GameObject openedChest;
	public Text rewardText;
	public int comebackScene;
	public OpenChestEndMessage m = new OpenChestEndMessage();
	private ISFSObject data;

	public static OpenChestController showChest(ISFSObject data) {
		GameObject go = ResourceManager.createGameObject(ResourceManager.Prefabs.Dialogs.D_SKULLCHEST, OverlayCanvasController.getIns().transform);
		OpenChestController chest = go.GetComponent<OpenChestController>();
		chest.SetData(data);
		return chest;
	}

	public void SetData(ISFSObject data) {
		this.data = data;
		closedChest.SetActive(true);
		openedChest.SetActive(false);
	}

	public void openChest() {
		SoundEffectController.spawn0(SoundType.Button);
		StringBuilder text = new StringBuilder();
		if (data != null) {
			describe(data, text);
			new ChestEventTracking(ChestEventTracking.ChestEventType.OpenChest, data.GetUtfString("id")).tracking();
		}
		rewardText.text = text.ToString().TrimEnd();
		closedChest.SetActive(false);
		openedChest.SetActive(true);
	}

	private static void describe(ISFSObject o, StringBuilder text) {
		foreach (string key in o.GetKeys()) {
			object value = o.GetData(key).Data;
			if (value is ISFSObject) {
				describe((ISFSObject)value, text);
			} else if (value is int || value is long) {
				text.AppendLine(string.Format("+{0} {1}", GameUtils.formatNumber(System.Convert.ToInt32(value)), key));
			}
		}
	}

	public void close() {
		m.exe();
		Destroy(gameObject);
		if (comebackScene == 1) {
			BattleTurnController.getIns().closeBattleScene();
		}
	}
}
