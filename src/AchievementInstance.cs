using Sfs2X.Entities.Data;

/// <summary>
/// The player's achievements, from the server's "ag" answer: "arr" holds one object a goal, with
/// its "id" and "c" (completed). An achievement that a later answer reports completed for the first
/// time shows a notice with its goal.
/// </summary>
public class AchievementInstance {
	private static AchievementInstance _instance;
	public static AchievementInstance instance {
		get {
			if (_instance == null) {
				_instance = new AchievementInstance();
			}
			return _instance;
		}
	}

	public ISFSArray achievements { get; private set; }

	public void onExtensionResponse(string cmd, ISFSObject o) {
		if (!"ag".Equals(cmd)) {
			return;
		}
		ISFSArray arr = o.GetSFSArray("arr");
		if (achievements != null) {
			for (int i = 0; i < arr.Count; i++) {
				ISFSObject achievement = arr.GetSFSObject(i);
				if (achievement.GetBool("c") && !isCompleted(achievement.GetInt("id"))) {
					showCompleted(achievement.GetInt("id"));
				}
			}
		}
		achievements = arr;
	}

	private bool isCompleted(int id) {
		for (int i = 0; i < achievements.Count; i++) {
			if (achievements.GetSFSObject(i).GetInt("id") == id) {
				return achievements.GetSFSObject(i).GetBool("c");
			}
		}
		return false;
	}

	private void showCompleted(int id) {
		BaseLanguageAdapter goal = AchievementDesResolver.resolve(id);
		string text = new AchievementCompletedLanguage().getText();
		new TextNotify(goal == null ? text : string.Format("{0}: {1}", text, goal.getText())).show();
	}
}
