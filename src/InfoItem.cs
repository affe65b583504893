using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The popup TouchShowInfoController shows: a text in a panel (content) placed at the touch.
/// </summary>
public class InfoItem : MonoBehaviour {
	public Transform content;
	public Text textShow;

	public void destroy() {
		Destroy(gameObject);
	}
}
