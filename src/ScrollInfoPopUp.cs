/*
 * Info popup for scrolls. setPosition stores the controller, moves content to the given point and
 * fills the text with a colored title from ScrollLanguage and a body from ScrollInfoLanguage. On
 * destroy it sets SC.showInfo back to true.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScrollInfoPopUp : MonoBehaviour {
    public Text text;
    public GameObject content;
    [HideInInspector]
    public ScrollController SC;
	
    public void setPosition(Vector3 v, ScrollController scrollController) {
        SC = scrollController;        
        content.transform.position = v;
        setText();
    }

    private void setText() {
        // Unity rich text: the title is drawn at size 20 in the RGBA hex color, and the body
        // follows on the next line.
        text.text = string.Format("<size=20><color=\"#C4B071FF\">{0}</color></size>\n{1}", 
            new ScrollLanguage().getText(),
            new ScrollInfoLanguage().getText());
    }

    private void OnDestroy() {
        if (SC != null) {
            SC.showInfo = true;
        }
    }

}
