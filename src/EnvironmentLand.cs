using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// A region of the world map: the places of its lands (children named by land id) under a cloud
/// that covers it until the player buys it. index is the region's place in the order the
/// observatory reveals regions, and sets its price.
/// </summary>
public class EnvironmentLand : MonoBehaviour, IPointerClickHandler {
	public int regionId;
	public int index;
	public GameObject cloud;
	public Text priceText;

	/// <summary>True while the region is fogged and the observatory reaches it.</summary>
	public bool canBuy { get; private set; }

	public int price {
		get { return LandManager.getUnlockCloudPriceByIndex(index); }
	}

	public void setState(bool unlocked, bool inReach) {
		cloud.SetActive(!unlocked);
		canBuy = !unlocked && inReach;
		priceText.gameObject.SetActive(canBuy);
		if (canBuy) {
			priceText.text = GameUtils.formatNumber(price);
		}
	}

	public void OnPointerClick(PointerEventData eventData) {
		if (canBuy) {
			SoundEffectController.play(SoundType.Button);
			WorldMapSceneController.instance.onClickCloud(this);
		}
	}
}
