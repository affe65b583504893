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
    /// Listeners are added, never removed. If a cell gets setData more than once, one click would
    /// open the page several times.
    /// </summary>
    public void setData(SocialItemType itemType, Sprite sprite)
    {
        txtLink.text = new LinkMailBoxLanguage().getText();
        image.sprite = sprite;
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
