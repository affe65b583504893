/*
 * Shows a forced update prompt and sends the player to the platform store. getIns loads the dialog
 * prefab from Resources once and keeps its component in a static field. show then reparents it
 * under the overlay canvas and fills its three texts from language adapters, and update opens the
 * store link for the running platform.
 */
using UnityEngine;
using UnityEngine.UI;

public class UpdateDialog : MonoBehaviour
{
    private static UpdateDialog ins;

    [Header("Android")]
    private string linkAndroid = string.Format("market://details?id=com.example.risingwarriors");
    [Header("IOS")]
    private string linkIOS = string.Format("itms-apps://itunes.apple.com/app/idYOUR_APP_ID?mt=8");

    public RectTransform myTransform;
    public Text text_title;
    public Text text_note;
    public Text text_update;

    public static UpdateDialog getIns()
    {
        if (ins == null)
        {
            GameObject prefab = Resources.Load<GameObject>("Prefabs/Dialogs/ForceUpdateDialog/UpdateDialog");
            if (prefab == null)
            {
                Debug.LogErrorFormat("Cannot load prefab for shop dialog.");
            }
            GameObject go = Instantiate(prefab);
            ins = go.GetComponent<UpdateDialog>();
            ins.myTransform = ins.transform as RectTransform;
        }
        return ins;
    }

    public void _show()
    {
        new SetParentJob(myTransform, OverlayCanvasController.getIns().transform).exe();
        text_title.text = new TitleForceUpdateLanguage().getText();
        text_note.text = new NoteForceUpdateLanguage().getText();
        text_update.text = new UpdateForceUpdateLanguage().getText();
    }

    /// <summary>
    /// Only IPhonePlayer gets the iOS link; every other platform, the editor included, opens the
    /// Android link.
    /// </summary>
    public void update()
    {
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            Application.OpenURL(linkIOS);
        }
        else
        {
            Application.OpenURL(linkAndroid);
        }
    }

    public static void show()
    {
        getIns()._show();
    }

    /// <summary>
    /// Returns true once getIns has created the instance. Unity's overloaded null check makes it
    /// return false again after that object is destroyed.
    /// </summary>
    public static bool isShow()
    {
        return ins != null;
    }
}
