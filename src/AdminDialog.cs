/*
 * show instantiates the prefab under the overlay canvas; check sends the history request for the
 * typed tag with this dialog as its callback, and perform writes each product id of the answer
 * into result. close destroys the dialog.
 */
using System.Text;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Admin tool: the payment history of the player whose tag is typed, one product id a line.
/// </summary>
public class AdminDialog : MonoBehaviour, ICallbackPerform
{
	private const string D_ADMIN = "Prefabs/Dialogs/AdminDialog/AdminDialog";

	public InputField tag;
	public Text result;

	public static AdminDialog show ()
	{
		GameObject go = Instantiate (Resources.Load<GameObject> (D_ADMIN));
		new SetParentJob (go.transform, OverlayCanvasController.getIns ().transform).exe ();
		return go.GetComponent<AdminDialog> ();
	}

	public void check ()
	{
		// Cleared first so a previous player's list does not stay on screen while the new answer
		// is awaited.
		result.text = string.Empty;
		new SpecialOfferController.GetPaymentHistoryMessage (tag.text).addCallback (this).exe ();
	}

	public void perform (object o)
	{
		if (o is SpecialOfferController.GetPaymentHistoryMessage) {
			StringBuilder lines = new StringBuilder ();
			foreach (SpecialOfferController.PaymentHistory history in ((SpecialOfferController.GetPaymentHistoryMessage)o).historyList) {
				lines.AppendLine (history.productId);
			}
			result.text = lines.ToString ();
		}
	}

	public void close ()
	{
		Destroy (gameObject);
	}
}
