/*
 * UI cell for an event material, showing an icon with either a caption or a faded look when the
 * player lacks it.
 */
using UnityEngine;
using UnityEngine.UI;

public class MaterialEventItem : MonoBehaviour
{
	public const string PREFAB_PATH = "Prefabs/Dialogs/ChatDialog/ItemEvent";

	public Text text;
	public Image img;

	public void setData(Sprite icon, string text) {
		this.text.text = text;
		img.sprite = icon;
	}

	public void setData(Sprite icon, bool isEnough) {
		img.sprite = icon;
		text.text = string.Empty;
		// The alpha is halved from the current colour, so calling this twice with false gives 1 →
		// 0.5 → 0.25.
		if (!isEnough) {
			Color cl = img.color;
			img.color = new Color (cl.r, cl.g, cl.b, cl.a/2);
		}
	}
}
