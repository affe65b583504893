using Sfs2X.Entities.Data;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The dialog of a training camp land (type 8) on the world map: its stages (PUZZLE_LIST) with the
/// passes the land's "stageo" holds (the last digit of each stage's puzzle id). Its tips button
/// shows the tips of the puzzle the player is at, its scout button asks for the land's battle.
/// </summary>
public class TrainingCampDialog : BaseDialog {
	public Text titleText;
	public Text stagesText;

	private LandV2 land;

	public void setData(LandV2 land) {
		this.land = land;
		titleText.text = land.getName();
		ISFSObject stages = land.data.GetSFSObject("stageo");
		stagesText.text = string.Empty;
		foreach (string key in RuntimeCenterData.PUZZLE_LIST.GetKeys()) {
			BaseLanguageAdapter name = TraininngCampResolver.resolve(int.Parse(key));
			int pass = stages == null ? 0 : stages.GetInt(key) % 10;
			stagesText.text += (name == null ? key : name.getText()) + ": " + pass + "\n";
		}
	}

	/// <summary>The puzzle the player is at in the camp's first stage (TRAINING_PUZZLE has its tips and video).</summary>
	private int currentPuzzleId() {
		ISFSObject stages = land.data.GetSFSObject("stageo");
		string[] keys = RuntimeCenterData.PUZZLE_LIST.GetKeys();
		return stages == null || keys.Length == 0 ? 0 : stages.GetInt(keys[0]);
	}

	public void clickOn(GameObject go) {
		if ("CloseButton".Equals(go.name)) {
			SoundEffectController.play(SoundType.Button2);
			closeDialog(gameObject);
		} else if ("TipsButton".Equals(go.name)) {
			SoundEffectController.play(SoundType.Button);
			int puzzleId = currentPuzzleId();
			ISFSObject puzzle = RuntimeCenterData.TRAINING_PUZZLE.GetSFSObject(puzzleId.ToString());
			if (puzzle != null) {
				TipsDialog.show(transform.parent, puzzle.GetIntArray("tips"), puzzleId);
			}
		} else if ("ScoutButton".Equals(go.name)) {
			SoundEffectController.play(SoundType.Button);
			WorldMapSceneController.instance.clientScoutLand(land.id);
			closeDialog(gameObject);
		}
	}
}
