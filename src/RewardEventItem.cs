using Tacticsoft;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One reward of the event tab of the chat, shown by its key.
/// </summary>
public class RewardEventItem : TableViewCell {
	public Image icon;
	public Text text;

	public void setData(string keyReward) {
		icon.sprite = AtlasController.instance.wordAtlas.getSpriteByName(keyReward);
		text.text = keyReward;
	}
}
