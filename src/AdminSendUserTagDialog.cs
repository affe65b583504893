/*
 * Lets an admin type player tags separated by spaces and send them to the server in one accept
 * request. show loads the prefab, parents it and fills successListText with the stored third-party
 * id. sendTag splits the input, packs the tags into an SFS array and runs the request with this
 * dialog as its callback.
 */
using System;
using BaseCallBack;
using Obdemex.Xml;
using Obdemex.Extension;
using MyExtension;
using Sfs2X.Entities.Data;
using UnityEngine;
using UnityEngine.UI;

public class AdminSendUserTagDialog :MonoBehaviour,ICallbackPerform
{
    public InputField input;
    public Text successListText;

    public static AdminSendUserTagDialog show(Transform parent)
    {
        String path = "Prefabs/Dialogs/FbEvent/AdminSendPlayerTag";
        GameObject prefab = Resources.Load<GameObject>(path);
        GameObject go = Instantiate(prefab);
        new SetParentJob(go.transform, parent, false, false).exe();
        AdminSendUserTagDialog dialog = go.GetComponent<AdminSendUserTagDialog>();
        dialog.successListText.text = PreferenceManager.getThirdPartyId();
        return dialog;
    }

    public void sendTag()
    {
        // RemoveEmptyEntries drops repeated and trailing spaces, so "a  b " gives two tags and a
        // blank input sends no request.
        var array = input.text.Split(new[] {" "}, StringSplitOptions.RemoveEmptyEntries);
        if (array.Length > 0)
        {
            ISFSArray tagArray = ToSFSArray(array);
            FacebookEventMessages.AcceptFacebookEventMessage request = new FacebookEventMessages.AcceptFacebookEventMessage(tagArray);
            request.addCallback(this).exe();
        }
    }

    public void perform(object o)
    {
        if (o is FacebookEventMessages.AcceptFacebookEventMessage)
        {
        }
    }

    /// <summary>
    /// Copies each string in order as a UTF string, so an empty input array gives an empty SFS
    /// array.
    /// </summary>
    private ISFSArray ToSFSArray(string[] arr)
    {
        ISFSArray obj = SFSArray.NewInstance();
        for (int i = 0; i < arr.Length; i++)
        {
            obj.AddUtfString(arr[i]);
        }
        return obj;
    }
}
