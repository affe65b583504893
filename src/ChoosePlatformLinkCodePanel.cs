/*
 * Drives the platform-choice step of the device-link dialog. show() sets the top label and
 * re-enables both buttons. OnClick sends the top button to the same-platform info panel and the
 * bottom one to a link-code request. OnReceiveCode then picks the next panel from the controller's
 * reply.
 */
using UnityEngine;
using UnityEngine.UI;

public class ChoosePlatformLinkCodePanel : LinkCodePanelItem,OnReceiveCode {
    public Text desc;
    [Header("Button")]
    public Button topButton;
    public Text textButtonTop;
    public Button botButton;
    public Text textButtonBot;
    public override void show()
    {
        setLanguage();
        topButton.interactable = true;
        botButton.interactable = true;
        this.gameObject.SetActive(true);
    }

    public override void hide()
    {
        this.gameObject.SetActive(false);
    }

    public override void back()
    {
        dialog.showChooseDevicePanel();
    }
    public void setLanguage()
    {
        textButtonTop.text = string.Format("I want to link to an android device");
    }

    public void OnClick(bool isTop)
    {
        if (isTop)
        {
            dialog.showInfoPanel(InfoLinkCodeState.SamePlatform);
        }
        else
        {
            // Both buttons stay locked while the request is pending, so it can't be sent twice;
            // only show() unlocks them.
            topButton.interactable = false;
            botButton.interactable = false;
            LinkDeviceController.instance.getLinkCode(this);
        }
    }

    /// <summary>
    /// Result 1 opens the get-code panel and 2 the account-already-linked info; any other value
    /// changes nothing, so the buttons stay disabled.
    /// </summary>
    public void OnReceiveCode(int result)
    {
        if (result == 1)
        {
            dialog.showGetCodePanel();
        }
        else if(result == 2)
        {
            dialog.showInfoPanel(InfoLinkCodeState.Accountexisted);
        }
    }

    void OnDisable()
    {
        // Dropping the callback when the GameObject is disabled, as hide() does, keeps a late
        // reply from driving a hidden panel.
        LinkDeviceController.instance.removeGetLinkCallBack(this);
    }
}
