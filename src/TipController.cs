/*
 * Splash overlay that changes the tip text every changeTime seconds and fills a progress image by
 * the share of required commands that have replied.
 */
using UnityEngine;
using UnityEngine.UI;

public class TipController : MonoBehaviour {
    public Text uiText;
	public Image image;
	public SplashSceneController controller;
    public float changeTime = 1f;

	private int totalResource;
	private int currentResource;

	// Use this for initialization
	void Start () {
        uiText = GetComponent<Text>();
        changeText();
        InvokeRepeating("changeText", changeTime, changeTime);
		// The total is read once at Start, so progress is measured against the list size at that
		// moment.
		totalResource = controller.getRequiredCommands ().Count;
    }
	
	// Update is called once per frame
	void Update () {
		currentResource = controller.getRequiredCommands ().Count;
		// For example, 10 commands at start with 4 left gives (10 - 4) / 10 = 0.6 fill.
		image.fillAmount = (float)(totalResource-currentResource)/totalResource;
    }

    public void changeText()
    {
		uiText.text = new TipLanguage().getText();
    }
}
