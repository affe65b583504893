using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The player's invitation code to share, and, while the player may still claim one, the field for
/// a friend's code.
/// </summary>
public class InvitationDialog : PromotionController
{
	private const string D_INVITATION = "Prefabs/Dialogs/SettingDialog/InvitationDialog";

	public Text codeText;
	public GameObject claimPanel;
	public InputField codeInput;

	public static void show (Transform parent)
	{
		GameObject go = Instantiate (Resources.Load<GameObject> (D_INVITATION));
		new SetParentJob (go.transform, parent).exe ();
		go.GetComponent<InvitationDialog> ().onGetPromotionMessage ();
	}

	protected override void OnGetPromotionMessageCompleted (PromotionMessages.GetPromotionMessage t)
	{
		codeText.text = t.promotionCode;
		claimPanel.SetActive (t.canShowClaim);
	}

	public void claim ()
	{
		string code = codeInput.text.Trim ();
		if (string.IsNullOrEmpty (code)) {
			return;
		}
		onClaim (code);
	}

	/// <summary>
	/// A claim that paid out closes the field; the server adds the diamonds.
	/// </summary>
	protected override void OnClaimPromotionMessageCompleted (PromotionMessages.ClaimPromotionMessage t)
	{
		if (t.diamond > 0) {
			claimPanel.SetActive (false);
		}
	}

	public void close ()
	{
		Destroy (gameObject);
	}
}
