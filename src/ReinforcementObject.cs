/*
 * One queued unit: its type, the server finish time sent back as uftl, and a client-clock start
 * and finish that drive its countdown. changeToCurrent starts a RisingTimer whose callback sets
 * isFinish, updateMe ticks that timer, and toSFSObject writes the entry for the queue message.
 */
using UnityEngine;
using Sfs2X.Entities.Data;
using Sfs2X.Entities;

public class ReinforcementObject {

	private long serverFinishTime;    
	private long clientFinishTime;

	public ReinforcementObject(int unitTypeId, long serverFinishTime, long clientStartTime, long clientFinishTime, bool isNotSendToServer = false){
		this.unitTypeId = unitTypeId;
		this.serverFinishTime = serverFinishTime;
		this.clientStartTime = clientStartTime;
		this.clientFinishTime = clientFinishTime;
		this.isNotSendToServer = isNotSendToServer;
	}

	public int unitTypeId { get; private set; }

	public long clientStartTime { get; private set; }

	private bool _isCurrent;

	public bool isCurrent {
		get {
			return _isCurrent;
		}
	}

	private RisingTimer _timer;

	public RisingTimer timer {
		get {
			return _timer;
		}
	}

	private bool _isFinish;

	public bool isFinish {

		get {
			return _isFinish;
		}
	}

	public bool isNotSendToServer {get; private set;}
	/// <summary>
	/// All times are zero, so toSFSObject sends uftl 0 for this item.
	/// </summary>
	public static ReinforcementObject NewInstance(int unitTypeId, bool isNotSendToServer){
		return new ReinforcementObject(unitTypeId, 0, 0, 0, isNotSendToServer);
	}

	public void changeToCurrent(){

		_isCurrent = true;

		_timer = new RisingTimer(clientStartTime, clientFinishTime, delegate {
			_isFinish = true;

		});
		// If isFinish is already set right after the timer is built, the timer is dropped and
		// updateMe has nothing to tick.
		if(_isFinish){
			_timer = null;
		}

	}

	public void updateMe(){

		if (_timer != null) {
			_timer.updateMe ();
		}

	}

	public override string ToString(){
		return string.Format ("[ReinforcementObject: unitTypeId={0}, serverFinishTime={1}, clientStartTime={2}, clientFinishTime={3}]", unitTypeId, serverFinishTime, clientStartTime, clientFinishTime);
	}
		
	/// <summary>
	/// train_time is read from UnitManager at send time rather than stored on the item.
	/// </summary>
	public ISFSObject toSFSObject(){
		ISFSObject ob = SFSObject.NewInstance();
		ob.PutInt("uti", unitTypeId);
		ob.PutLong("uftl", serverFinishTime);
		int trainTimeByUnitType = UnitManager.instance.getTrainTimeByUnitType(unitTypeId);
		ob.PutInt("train_time", trainTimeByUnitType);
		return ob;
	}
}
