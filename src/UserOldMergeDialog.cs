/*
 * Parses the typed user level as an integer and passes it to GlobalService.mergeOldiOS.
 */
using UnityEngine;
using UnityEngine.UI;

public class UserOldMergeDialog : MonoBehaviour
{
	[SerializeField]
	private InputField textuserlv;
	public void ClickedSendUserLvMergeiOS()
	{
		int userlv = int.Parse (textuserlv.text);
		GlobalService.mergeOldiOS (userlv);
	}
}
