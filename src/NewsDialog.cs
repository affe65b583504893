using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The game's news, opened from the mailbox's News tab.
/// </summary>
public class NewsDialog : BaseDialog {
	public Text title;

	void Start() {
		title.text = new NewsMailBoxLanguage().getText();
	}
}
