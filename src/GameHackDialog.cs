/*
 * When the submit button is clicked, sends the input field's text to the server as a "hack_game"
 * request under key "m".
 */
using UnityEngine;
using UnityEngine.UI;
using Sfs2X.Entities.Data;

public class GameHackDialog : MonoBehaviour {

	[SerializeField]
	private InputField messageInputField;

	public void onSubmitButtonClicked()
	{
		string message = messageInputField.text;
		ISFSObject objWorld = SFSObject.NewInstance ();
		objWorld.PutUtfString ("m", message);
		SmartFoxConnection.send("hack_game", objWorld, null);
	}
}
