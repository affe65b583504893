/*
 * Lazily created singleton that keeps the reply of the last get-event request. onEnterHomeScene
 * sends that request with itself as callback. perform opens the claim dialog when the reply's
 * state is 1. showFacebookEventDialog opens the event dialog only when that state is 0. The
 * controller also opens the admin tag dialog and sends the ignore request.
 */
using BaseCallBack;
using Obdemex.Xml;
using Obdemex.Extension;
using MyExtension;
using Sfs2X.Entities.Data;
using UnityEngine;

public class FacebookEventController: ICallbackPerform  {
    private static FacebookEventController _instance;

    private FacebookEventMessages.FacebookGetEventMessage facebookGetEventMessage;

    private FacebookEventController()
    {
    }

    /// <summary>
    /// Made on first access and then reused, since _instance is static.
    /// </summary>
    public static FacebookEventController instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new FacebookEventController();
            }
            return _instance;
        }
    }

    public int diamondReward
    {
        get
        {
            return BattleConstant.getInt("FACEBOOK_EVENT_REWARD");
        }
    }

    public int userLevel
    {
        get
        {
            return SmartFoxConnection.playerLevel;
        }
    }

    public void onEnterHomeScene()
    {
        // Each call replaces the stored message, so perform reacts only to the reply of the latest
        // request.
        facebookGetEventMessage = new FacebookEventMessages.FacebookGetEventMessage();
        facebookGetEventMessage.addCallback(this).exe();
    }

    public void ignoreFbEvent()
    {
        new FacebookEventMessages.IgnoreFacebookEventMessage().exe();
    }

    public void perform(object o)
    {
        if (facebookGetEventMessage == o)
        {
            if (facebookGetEventMessage.state == 1)
            {
                showClaimDiamondDialog();
            }
        }
    }

    public void showFacebookEventDialog()
    {
        // onEnterHomeScene must run first, because the message is null until then. State stays -1
        // until a reply arrives, so the dialog stays closed before that.
        if (facebookGetEventMessage.state == 0)
        {
            doShowFacebookEventDialog();
        }
    }

    void doShowFacebookEventDialog()
    {
        FbEventDialog.show(OverlayCanvasController.getIns().transform);
    }

    void showClaimDiamondDialog()
    {
        ClaimFbEventDialog.show(OverlayCanvasController.getIns().transform);
    }

    public void showAdminDialog()
    {
        AdminSendUserTagDialog.show(OverlayCanvasController.getIns().transform);
    }
}
