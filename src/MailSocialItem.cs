using System;
using Tacticsoft;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Cell that links to one of the game's community pages.
/// </summary>
public class MailSocialItem : TableViewCell
{
    public Button btnLink;
    public Text txtSocial, txtLink;
    public Image image;
    /// <summary>
    /// Listeners are cleared before new ones are added, so a cell that gets setData more than once
    /// opens only its current page.
    /// </summary>
    public void setData(SocialItemType itemType, Sprite sprite)
    {
        txtLink.text = new LinkMailBoxLanguage().getText();
        image.sprite = sprite;
        btnLink.onClick.RemoveAllListeners();
        if (itemType.Equals(SocialItemType.Facebook))
        {
            txtSocial.text = new NoteFacebookLanguage().getText();
            btnLink.onClick.AddListener(() => { Application.OpenURL("https://facebook.example/game-page/"); });
        }
        else if (itemType.Equals(SocialItemType.Reddit))
        {
            txtSocial.text = new NoteRedditLanguage().getText();
            btnLink.onClick.AddListener(() => { Application.OpenURL("https://reddit.example/r/game-community/"); });
        }
    }
}
