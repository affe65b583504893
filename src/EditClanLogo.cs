/*
 * Lets the player build a clan logo from three layers, each a sprite index from 1 to 15. Next and
 * Back step one layer with wraparound, and every step swaps the sprite on all preview images for
 * that layer and rewrites its "n/15" counter. setData loads starting indices from outside, and
 * show fills the localized labels. editFinish closes the panel and passes the three indices to
 * SetClanInfo.changeLogo.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class EditClanLogo : MonoBehaviour
{
    public Button finish;
    public SetClanInfo setClanInfo;

    public Image[] Edit_Background;
    public Text editBackground;

    public Image[] Edit_Foreground;
    public Text editForeground;

    public Image[] Edit_Middle;
    public Text editMiddle;

    [Header("Text")]
    public Text backgroundText;
    public Text crestText;
    public Text borderText;
    public Text prefviewText;
    public Text acceptText;

    /// <summary>
    /// Current index of each layer, always starting at 1. Next and Back keep it within 1..15;
    /// setData can load any value.
    /// </summary>
    private int backgroundID = 1;
    private int middleID = 1;
    private int foregroundID = 1;

    /// <summary>
    /// Loads the three indices as given, rewrites each counter label and refreshes every preview.
    /// An out-of-range value is shown as is until Next wraps it, e.g. 20 % 15 + 1 = 6.
    /// </summary>
    public void setData(int BgID, int middleId, int foregroundId)
    {
        this.backgroundID = BgID;
        this.middleID = middleId;
        this.foregroundID = foregroundId;
        editBackground.text = backgroundID + "/15";
        editMiddle.text = middleID + "/15";
        editForeground.text = foregroundID + "/15";
        changeSpriteAll();
    }

    /// <summary>
    /// Labels are read again on every show, so the current language applies each time the panel
    /// opens.
    /// </summary>
    public void show()
    {
        gameObject.SetActive(true);
        setLanguage4Dialog();
    }

    public void hide()
    {
        gameObject.SetActive(false);
    }

    private void setLanguage4Dialog()
    {
        backgroundText.text = new BackgroundTextLanguage().getText();
        crestText.text = new CrestTextLanuguage().getText();
        borderText.text = new BorderTextLanguage().getText();
        prefviewText.text = new PreviewTextLanguage().getText();
        acceptText.text = new AcceptLanguage().getText();
    }

    /// <summary>
    /// action names the layer: "background", "middle" or "foreground". Any other string only plays
    /// the button sound.
    /// </summary>
    public void Next(string action)
    {
        SoundEffectController.spawn0(SoundType.Button, false);
        if (action.Equals("background"))
        {
            // Wraps forward within 1..15, e.g. 7 % 15 + 1 = 8 and 15 % 15 + 1 = 1. The middle and
            // foreground branches use the same formula.
            backgroundID = backgroundID % 15 + 1;
            changeBGSprite();
            editBackground.text = backgroundID + "/15";
        }
        else if (action.Equals("middle"))
        {
            middleID = middleID % 15 + 1;
            changeMDSprite();
            editMiddle.text = middleID + "/15";
        }
        else if (action.Equals("foreground"))
        {
            foregroundID = foregroundID % 15 + 1;
            changeFGSprite();
            editForeground.text = foregroundID + "/15";
        }
    }
    /// <summary>
    /// Works like Next but steps backward. Dropping below 1 wraps to 15, e.g. 1 becomes 0 and is
    /// reset to 15.
    /// </summary>
    public void Back(string action)
    {
        SoundEffectController.spawn0(SoundType.Button, false);
        if (action.Equals("background"))
        {
            backgroundID--;
            if (backgroundID < 1)
            {
                backgroundID = 15;
            }
            changeBGSprite();
            editBackground.text = backgroundID + "/15";
        }
        else if (action.Equals("middle"))
        {
            middleID--;
            if (middleID < 1)
            {
                middleID = 15;
            }
            changeMDSprite();
            editMiddle.text = middleID + "/15";
        }
        else if (action.Equals("foreground"))
        {
            foregroundID--;
            if (foregroundID < 1)
            {
                foregroundID = 15;
            }
            changeFGSprite();
            editForeground.text = foregroundID + "/15";
        }
    }

    private void changeSpriteAll()
    {
        changeBGSprite();
        changeMDSprite();
        changeFGSprite();
    }

    /// <summary>
    /// Gives every Image in the layer's array the same sprite, so all previews of that layer stay
    /// in sync. The middle and foreground methods follow the same pattern.
    /// </summary>
    private void changeBGSprite()
    {
        for (int i = 0; i < Edit_Background.Length; i++)
        {
            Edit_Background[i].sprite = ClanManager.getLogoBackground(backgroundID);
        }
    }

    private void changeMDSprite()
    {
        for (int i = 0; i < Edit_Middle.Length; i++)
        {
            Edit_Middle[i].sprite = ClanManager.getLogoMiddle(middleID);
        }
    }

    private void changeFGSprite()
    {
        for (int i = 0; i < Edit_Foreground.Length; i++)
        {
            Edit_Foreground[i].sprite = ClanManager.getLogoForeground(foregroundID);
        }
    }

    /// <summary>
    /// Hides this panel first, then hands the three chosen indices to setClanInfo.changeLogo, and
    /// only after that shows setClanInfo.
    /// </summary>
    public void editFinish()
    {
        SoundEffectController.spawn0(SoundType.Button, false);
        hide();
        setClanInfo.changeLogo(backgroundID, middleID, foregroundID);
        setClanInfo.show();
    }

}
