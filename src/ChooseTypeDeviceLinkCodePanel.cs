/*
 * Shows the first step of the device-link dialog. Each show() refills the description, note and
 * two button labels from their language adapters through getText(). OnClick sends the top (old
 * device) button to the platform panel and the bottom one to the send-code panel. back() closes
 * the whole dialog.
 */
using UnityEngine;
using UnityEngine.UI;

public class ChooseTypeDeviceLinkCodePanel : LinkCodePanelItem {

    public Text desc, note, textButtonTop, textButtonBot;
    public override void show()
    {
        setLanguage();
        this.gameObject.SetActive(true);
    }

    public override void hide()
    {
        this.gameObject.SetActive(false);
    }

    public override void back()
    {
        dialog.closeDialog();
    }

    public void setLanguage()
    {
        desc.text = new DescChooseDeviceLanguage().getText();
        note.text = new NoteChooseDeviceLanguage().getText();
        textButtonTop.text = new TopButtonChoosDeviceLanguage().getText();
        textButtonBot.text = new BotButtonChoosDeviceLanguage().getText();
    }

    public void OnClick(bool isTop)
    {
        if (isTop)
        {
            dialog.showChoosePlatformPanel();
        }
        else
        {
            dialog.showSendCodePanel();
        }
    }
}
