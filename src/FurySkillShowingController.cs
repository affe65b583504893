using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The banner of the battle HUD that names the skill a hero or a tower is using.
/// </summary>
public static class FurySkillShowingController {
	public static void show0(UnitV2 unit, bool punch) {
		BattleTurnController controller = BattleTurnController.getIns();
		GameObject panel = controller.furySkillPanel;
		BaseLanguageAdapter title = unit.isHero() ? HeroTitleSkillResolver.resolve(unit.unitId) : UnitTitleSkillResolver.resolve(UnitManager.getSkillID(unit.unitId));
		controller.furySkillText.text = title != null ? title.getText() : string.Empty;
		panel.SetActive(true);
		if (punch) {
			iTween.PunchScale(panel, iTween.Hash("amount", Vector3.one * 0.2f, "time", 0.3f));
		}
	}

	public static void endShow0(UnitV2 unit) {
		BattleTurnController.getIns().furySkillPanel.SetActive(false);
	}
}
