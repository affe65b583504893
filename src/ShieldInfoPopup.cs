using UnityEngine;
using UnityEngine.UI;

public class ShieldInfoPopup : MonoBehaviour
{
    /// <summary>
    /// Stays null until setPosition runs, so OnDestroy leaves the controller alone if the popup was
    /// never positioned.
    /// </summary>
    ShieldController SC = null;

    public Transform content;

    // Use this for initialization
    public UnityEngine.UI.Text text;
    void Start()
    {
        text.text = new ShieldInfoLanguage().getText();
    }

    void OnDestroy()
    {
        if (SC!=null)
        {
            // Sets the controller's showInfo back to true when this popup is destroyed.
            SC.showInfo = true;
        }
    }

    public void setPosition(Vector3 v, ShieldController sc)
    {
        SC = sc;
        content.transform.position = v;
    }
}
