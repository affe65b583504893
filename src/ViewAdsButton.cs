/*
 * Button component whose ICallbackPerform callback ignores its argument and does nothing.
 */
using UnityEngine;
using UnityEngine.UI;
using Sfs2X.Entities.Data;

public class ViewAdsButton : MonoBehaviour, ICallbackPerform
{
    public GameObject panel;

    public void perform(object o)
    {
    
    }
}
