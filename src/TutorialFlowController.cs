/// <summary>
/// The tutorial's battle hook. The tutorial's fights are on the black fortresses 110 and 120;
/// while the tutorial runs (a saved step), the first troop change in each is a step of the funnel,
/// kept in the tutorial's land list so that it counts once.
/// </summary>
public class TutorialFlowController
{
	private static TutorialFlowController ins;

	public static TutorialFlowController Instance {
		get {
			if (ins == null) {
				ins = new TutorialFlowController ();
			}
			return ins;
		}
	}

	public void onBattleTroopChanged (int landId, BattleType battleType)
	{
		LanvonoTutorialTracking.TutorialStepEnum step;
		if (landId == 110) {
			step = LanvonoTutorialTracking.TutorialStepEnum.BlackFortress110;
		} else if (landId == 120) {
			step = LanvonoTutorialTracking.TutorialStepEnum.BlackFortress120;
		} else {
			return;
		}
		string entry = landId + "_" + (int)battleType;
		if (PreferenceManager.getTutorialStep () < 1 || System.Array.IndexOf (PreferenceManager.getTutorial4Land ().Split (','), entry) >= 0) {
			return;
		}
		PreferenceManager.saveTutorial4Land (landId, (int)battleType);
		new LanvonoTutorialTracking (step).track ();
	}
}
