/*
 * Info popup for tickets. setPosition stores the controller, moves content and sets a colored
 * TicketLanguage title over the InfoTicketPopupLanguage body. On destroy it sets TC.showInfo back
 * to true.
 */
using UnityEngine;
using UnityEngine.UI;

public class TicketInfoPopUp : MonoBehaviour {
    public Text text;
    public GameObject content;
    [HideInInspector]
    public TicketController TC;
    public void setPosition(Vector3 v, TicketController ticketController) {
        TC = ticketController;
        content.transform.position = v;
        setText();
    }

    private void setText() {
        text.text = string.Format("<size=20><color=\"#0D6687FF\">{0}</color></size>\n{1}", 
            new TicketLanguage().getText(), new InfoTicketPopupLanguage().getText());
    }

    private void OnDestroy() {
        if (TC != null) {
            TC.showInfo = true;
        }
    }
}
