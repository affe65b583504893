/*
 * Opens the arena info panel with a button sound, swaps the info button for the back button and
 * hides the point icon and text.
 */
using UnityEngine;
using UnityEngine.UI;

public class InfoSingleArenaButton : MonoBehaviour
{
    [Header("Dialog")]
    public GameObject infoPanel;

    [Header("Button")]
    public Button btnBack;
    public Button btnInfo;

    [Header("HUD")]
    public Image iconPoint;
    public Text textPoint;

    public void clickOn()
    {
        SoundEffectController.spawn0(SoundType.Button);
        infoPanel.SetActive(true);       
        btnBack.gameObject.SetActive(true);
        btnInfo.gameObject.SetActive(false);
        textPoint.gameObject.SetActive(false);
        iconPoint.gameObject.SetActive(false);
    }
}
