/*
 * Holds a requested time scale and its owner. updateTimeScale sets Time.timeScale to timeScale
 * multiplied by the battle's gameSpeedVal, once, until forceUpdate clears the flag; for example,
 * 0.5 at speed 2 gives 1.
 */
using UnityEngine;

public class TimeScaleSetting{
	public float timeScale;
	public object owner;
	bool isSet = false;
	public void updateTimeScale(){
		if(!isSet){
			Time.timeScale = timeScale * BattleTurnController.getIns().gameSpeedVal;
			isSet = true;
		}
	}

	public void forceUpdate(){
		isSet = false;
	}

	public static TimeScaleSetting spawn(object owner, float timeScale){
		TimeScaleSetting rs = new TimeScaleSetting();
		rs .timeScale = timeScale;
		rs.owner = owner;
		return rs;
	}
}
