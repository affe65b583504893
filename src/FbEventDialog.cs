/*
 * Shows the player's tag and asks them to send it. "Never show again" sends the ignore request and
 * closes the dialog. "Send tag" opens an app link or a web page, chosen by the remote setting
 * social_event. After opening the app link, OpenFacebookMessanger waits one second and checks
 * leftApp, which OnApplicationPause sets. If the app did not take focus, it opens a fallback web
 * page.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using BaseCallBack;
using Obdemex.Xml;
using Obdemex.Extension;
using MyExtension;
using Sfs2X.Entities.Data;
using UnityEngine;
using UnityEngine.UI;

public class FbEventDialog : BaseDialog
{
    [Header("Text")]
    public Text titleText;
    public Text neverText;
    public Text laterText;
    public Text sendTagText;
    public Text noteText;
    public Text contentText;

    [Header("Game Object")]
    public GameObject panelButton;
    /// <summary>
    /// Set on pause and read one second after the app link opens.
    /// </summary>
    private bool leftApp;

    // Use this for initialization
    void Start()
    {
        contentText.text = String.Format("Please send this screenshot or your player tag\n to Admin.\n\nYour player tag: {0}", SmartFoxConnection.playerTag);
    }

    public static FbEventDialog show(Transform parent)
    {
        String path = "Prefabs/Dialogs/FbEvent/FBEventDialog";
        GameObject prefab = Resources.Load<GameObject>(path);
        GameObject go = Instantiate(prefab);
        new SetParentJob(go.transform, parent, false, false).exe();
        return go.GetComponent<FbEventDialog>();
    }

    public void OnNeverShowAgain()
    {
        FacebookEventController.instance.ignoreFbEvent();
        Destroy(gameObject);
    }

    public void OnSendTag()
    {
        if (UARemoteSettings.getString("social_event").Equals("facebook"))
        {
            // Only this branch destroys the dialog afterwards. The other branch leaves it open.
            StartCoroutine(OpenFacebookMessanger("fb://messaging/000000000000000"));
        }
        else
        {
            Application.OpenURL("https://discordapp.com/channels/000000000000000000/000000000000000000");
        }
    }

    private IEnumerator OpenFacebookMessanger(string linkPage)
    {
        // Cleared first so that an earlier pause does not count as the app having opened.
        leftApp = false;
        Application.OpenURL(linkPage);
        yield return new WaitForSeconds(1f);
        if (leftApp)
        {
            leftApp = false;
        }
        else
        {
            Application.OpenURL("https://www.facebook.com/000000000000000");
        }
        Destroy(gameObject);
    }

    /// <summary>
    /// Opening another app pauses this one, which sets the flag checked in OpenFacebookMessanger.
    /// </summary>
    void OnApplicationPause()
    {
        leftApp = true;
    }
}
