/*
 * Warns that the game is not linked to the platform's game account service and lets the player
 * continue as a guest or reload. show instantiates the prefab, fills the texts, stores the
 * callback and parents the dialog under the overlay canvas. Each button reports its choice to that
 * callback as a bool, false for guest and true for reload.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class GoogleAccountAlertDialog:MonoBehaviour{
    public Text error_text;
    public Text note_text;
    Action<bool> action;
    public void setData(string error)
    {
        error_text.text = error;
        bool isAndroid = Application.platform.Equals(RuntimePlatform.Android);
        // Android names Google Play Game Service; every other platform, the editor included, names
        // Game Center.
        note_text.text = string.Format("Your game will not attach to a {0}. Please connect with {0} to save your game data.", isAndroid ? "Google Play Game Service" : "Game Center");
    }

    public static void show(string error, Action<bool> action)
    {
        string prefPath="Prefabs/Dialogs/GoogleAccountAlertDialog/GoogleAccountAlertDialog";

        GameObject pref = Resources.Load<GameObject>(prefPath);
        GameObject go = Instantiate(pref);
        GoogleAccountAlertDialog dialog = go.GetComponent<GoogleAccountAlertDialog>();


        dialog.setData(error);
        dialog.action = action;
        new SetParentJob(go.transform, OverlayCanvasController.getIns().transform).exe();
    }

    public void playAsGuest()
    {
        if (action != null)
        {
            action.Invoke(false);
            Destroy(this.gameObject);
        }
    }

    public void reloadGame()
    {
        if (action != null)
        {
            action.Invoke(true);
            Destroy(this.gameObject);
        }
    }
}
