/*
 * Shop ad item for the "reward" entry: it shows the diamond price, a countdown while a timer runs,
 * and otherwise a claim or loading label.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class AdmobUIControllerV2 : ViewAdsUIController {
	
	public const string PREFAB_PATH = "Prefabs/Dialogs/ShopDialog/Item_New_Shop/ItemAds/ItemAds1_";
	public IPayItem payItem;

	public TextMeshProUGUI noteText;
	public TextMeshProUGUI priceText;

	protected override void onAwake(){
		this.noteText.text = new NoteWatchAds().getText();
		// Reads the "d" value of this level's "reward" entry as the displayed amount.
		this.priceText.text = reward.GetSFSObject(this.rewardKey).GetInt("d").ToString();
	}
	protected override void onDestroy(){
		
	}

	protected override void onUpdate(){
		if(!isTimerNull()){
			setText(GameUtils.formatCountDown(timer.remainTimeInSecond));	
		}else{

		}
	}

	protected override void updateUI(){
		
		setActiveObjectFly(true);
		// The claim label needs server data received, no pending cooldown and a ready ad; any
		// other combination shows "Loading video".
		if(isRequest && isTimerNull() && AdmobController.instance.canShowAds()){
			setText(new ClaimLanguage().getText());
		}else{
			setText("Loading video");
		}
	}

	protected override string rewardKey{
		get{
			return "reward";
		}
	}
}
