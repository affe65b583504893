using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The dialog of a land on the world map, with its name and level. Its scout button asks for the
/// land's battle.
/// </summary>
public class LandDialog : BaseDialog {
	public Text titleText;
	public Text levelText;

	private LandV2 land;

	public void setData(LandV2 land) {
		this.land = land;
		titleText.text = land.getName();
		levelText.text = new LvLanguage().getText() + land.enemyLevel;
	}

	public void clickOn(GameObject go) {
		if ("CloseButton".Equals(go.name)) {
			SoundEffectController.play(SoundType.Button2);
			closeDialog(gameObject);
		} else if ("ScoutButton".Equals(go.name)) {
			SoundEffectController.play(SoundType.Button);
			WorldMapSceneController.instance.clientScoutLand(land.id);
			closeDialog(gameObject);
		}
	}
}
