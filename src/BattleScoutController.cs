/*
 * Runs the pre-battle scout screen: strength slider, weather, battle cost and localised labels,
 * all read from the adapter of the BattleTurnController singleton. Start registers the singleton,
 * caches the panel position and fills the labels. setData then refreshes the slider, weather and
 * cost for the current battle. Showing unit or rune info hides the power panel and hands over to
 * the unit info controller. OnEnable goes back to the power panel without recomputing the slider.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class BattleScoutController : MonoBehaviour {
	[Header ("Food text ở dưới nút Start.")]
	public Text costText;
	[Header ("Strength balance slider.")]
	public Slider powerBalanceSlider;
	[Header ("Unit info controller")]
	public BattleScoutUnitInfoController unitInfoController;
	[Header ("Weather")]
	public Text weatherText;
	public Text weatherDescText;
	[Header ("Power Panel")]
	public GameObject powerPanel;
	[Header ("Info Panel")]
	public GameObject infoPanel;
	[Header ("ScoutPanel")]
	public GameObject scoutPanel;
	public GameObject BackButtonPanel;
	[Header ("IconBuyFood")]
	public Animator buyFood;
	[Header ("Text Language")]
	public Text text_strength_balance;
	public Text text_note_strength;
	public Text text_fight;
	public Text text_start;
	public Text text_speed;
	public Text text_victory_reward;
	[Header ("Color")]
	public Color mySideColor;
	public Color opponentColor;
	public Image powerLeft;
	public Image powerRight;

	private UnityEngine.Vector3 position;
	/// <summary>
	/// Assigned in Start, so getIns returns null until this component has started.
	/// </summary>
	private static BattleScoutController instance;

	public static BattleScoutController getIns()
	{
		return instance;
	}

	public BattleTurnController battleController
	{
		get { return BattleTurnController.getIns(); }
	}

	public IBattleAdapter battleAdapter
	{
		get { return battleController.battleDataAdapter; }
	}

	// Use this for initialization
	void Start () {
		instance = this;
		// Resting position that scrollUp slides the panel back to.
		position = scoutPanel.transform.position; //temp store
		setLanguage4Dialog();
	}

	public void showUnitInfo(UnitV2 unit)
	{
		powerPanel.SetActive (false);
		unitInfoController.showUnitInfo (unit);
	}

	public void showRuneInfo(Rune rune)
	{
		powerPanel.SetActive (false);
		unitInfoController.showRuneInfo (rune);
	}

	public void setData()
	{	
		turnOnPowerSlider(true);
		getWeather ();
		// Replays relabel the start button and hide the cost entirely.
		if (battleAdapter.isReplayBattle) {
			text_start.text = "Replay";
			hideCostText ();
		} else {
			text_start.text = new StartLanguage ().getText ();
			showCost();
		}
	}

	private void showCost()
	{
		int foodCost = battleAdapter.battleCostValue;
		string foodCostType = battleAdapter.battleCostType;
		int playerFood = battleAdapter.getPlayerBattleCost ();
		// A cost of zero or less hides the text. Otherwise the text is shown, but its content and
		// outline are rewritten only when allowBuyFood is true.
		if (foodCost <= 0) {
			hideCostText ();
		} else {
			showCostText ();
			if (battleAdapter.allowBuyFood) {
				// If affordable, the amount is plain, the outline brown and the buy-food cue off.
				// If short, for example a cost of 50 against 30 food, the amount turns red, the
				// outline black, and the cue turns on only when the cost type is food.
				if (foodCost <= playerFood) {
					costText.text = "{" + foodCostType + "} <size=24>" + GameUtils.formatNumber (foodCost) + "</size>";
					costText.GetComponent<Outline> ().effectColor = new Color32 (156, 104, 65, 255);
					buyFood.SetBool ("NotEnoughFood", false);
				} else {
					costText.text = "{" + foodCostType + "} <size=24><color=red>" + GameUtils.formatNumber (foodCost) + "</color></size>";
					costText.GetComponent<Outline> ().effectColor = Color.black;
					if (foodCostType.Equals (ResourceType.food.ToString ())) {
						buyFood.SetBool ("NotEnoughFood", true);
					}
				}
			}
		}
	}

	private void showCostText()
	{
		costText.gameObject.SetActive (true);
	}

	private void hideCostText()
	{
		costText.gameObject.SetActive (false);
	}

	public void mathPowerBanlance()
	{
		// The slider moves only in the UserReview and BeingCalc steps; other steps leave it as it
		// was.
		if (battleController.battleStep == BattleStep.UserReview ||
		    battleController.battleStep == BattleStep.BeingCalc) {
			float leftValue = battleController.leftPower;
			float rightValue = battleController.rightPower;
			float totalPower = leftValue + rightValue;
			// The slider shows the left share: left 300 and right 100 give 0.75.
			powerBalanceSlider.value = leftValue / totalPower;//value la kieu float
			// Whichever side blueSide names gets mySideColor, and the other side gets
			// opponentColor.
			if (BattleTurnController.getIns ().battleDataAdapter.blueSide == UnitSide.Left) {
				powerLeft.color = mySideColor;
				powerRight.color = opponentColor;
			} else {
				powerLeft.color = opponentColor;
				powerRight.color = mySideColor;
			}
		}
	}

	private void getWeather()
	{
		weatherText.text = WeatherName.getNameText(battleAdapter.battleCondition);
		weatherDescText.text = DescWeather.getDescWeather (battleAdapter.battleCondition);
		// The weather description starts hidden each time the weather is set.
		weatherDescText.transform.parent.gameObject.SetActive (false);
	}

	public void turnOnPowerSlider(bool math)
	{
		// Passing false keeps the slider value from the last calculation.
		if (math) {
			mathPowerBanlance ();
		}
		// put off infor
		powerPanel.SetActive (true);
		weatherDescText.transform.parent.gameObject.SetActive (false);
		infoPanel.SetActive (false);
	}

	public void clickOn()
	{
		SoundEffectController.spawn0(SoundType.Button, false);
		// The adapter is told about the exit before the scene closes.
		battleAdapter.onPlayerBack ();
		battleController.closeBattleScene ();
	}

	public void scrollUp()
	{
		show ();
		// Starts 100 units below the cached position and moves up to it over 0.8 seconds.
		scoutPanel.transform.position = new Vector3(position.x, position.y-100, position.z);
		iTween.MoveTo(scoutPanel, iTween.Hash("y", position.y, "time", 0.8f));
	}

	public void showBackButton(bool enable)
	{
		BackButtonPanel.SetActive (enable);
	}

	public void hide()
	{
		gameObject.SetActive (false);
		showBackButton(false);
	}

	public void show()
	{
		gameObject.SetActive (true);
		showBackButton(true);
	}

	void OnEnable() {
		//temp reset to Power Panel
		turnOnPowerSlider(false);
	}

	void setLanguage4Dialog()
	{
		// setData later overwrites this start label with either "Replay" or the same text.
		text_start.text = new StartLanguage ().getText ();
		text_strength_balance.text = new StrengthBalanceLanguage ().getText ();
		text_note_strength.text = new NoteStrengthBalanceLanguage ().getText ();
		text_speed.text = "x2" + new SpeedLanguage ().getText ();
		text_victory_reward.text = new VictoryRewardLanguage ().getText ();
	}
}
