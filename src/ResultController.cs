/*
 * Counts a text label up from zero to maxValue and shows a bonus label only when the bonus is
 * positive.
 */
using UnityEngine;
using UnityEngine.UI;

public class ResultController : MonoBehaviour {

	[SerializeField] int _maxValue;
	public Text text, bonus;

	int currentvalue;
	float result;
	float t;

	public int maxValue {
		get {
			return this._maxValue;
		}
	}

	public void setMaxValue(int value) {
		this._maxValue = value;
	}

	public void setBonusValue(int value) {
		this.bonus.gameObject.SetActive(value > 0);
		bonus.text = "+" + GameUtils.formatNumber(value);
	}

	/// <summary>
	/// t grows by 0.5 per second and Lerp clamps it at 1, so the count reaches maxValue after about
	/// two seconds. With maxValue 100 and t 0.25 it shows 25, and updates stop once the count
	/// reaches maxValue.
	/// </summary>
	void Update() {
		if (currentvalue < maxValue) {

			result = Mathf.Lerp(0, 1, t);

			currentvalue = Mathf.CeilToInt(maxValue * result);

			text.text = GameUtils.formatNumber(currentvalue);

			t += 0.5f * Time.deltaTime;

			if (t > 1) {
				text.text = GameUtils.formatNumber(currentvalue);
			}
		}
	}
}
