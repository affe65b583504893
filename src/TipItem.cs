/*
 * Shows one tip row: the text of the GetTipTask it is given.
 */
using UnityEngine;
using UnityEngine.UI;

public class TipItem : MonoBehaviour {
	public Text tipText;

	public void setData(GetTipTask task) {
		tipText.text = task.text;
	}
}
