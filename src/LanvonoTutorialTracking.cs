/*
 * Reports reaching a tutorial step. The constructor stores the step and builds one dictionary with
 * its number, its name and the fixed TUTORIAL_VERSION, which is sent under "LanvonoTutorial" to
 * Facebook and Unity Analytics while GameAnalytics defers to the inherited hook.
 */
using System.Collections.Generic;
using Facebook.Unity;

public class LanvonoTutorialTracking : LanvonoBaseTracking{
	public LanvonoTutorialTracking(TutorialStepEnum step){
		this.step = step;
		this.eventData = new Dictionary<string, object>();
		// Example: BlackFortress110 gives step=2, step_name="BlackFortress110" and version=1, and
		// FirstInteraction sends step=-1.
		this.eventData.Add("step" , ( int ) this.step);
		this.eventData.Add ("step_name" , this.step.ToString ());
		this.eventData.Add ("version" , TUTORIAL_VERSION);
	}

	public const int TUTORIAL_VERSION = 1;

	public string eventName{
		get { return "LanvonoTutorial"; }
	}

	public Dictionary<string , object> eventData{
		get;
		private set;
	}

	public TutorialStepEnum step{
		get;
		private set;
	}

	/// <summary>
	/// The integer values are what goes out as "step", so renumbering members changes the reported
	/// data.
	/// </summary>
	public enum TutorialStepEnum {
		FirstInteraction = -1,
		Introduce = 0,
		BuildWarship601 = 1,
		BlackFortress110 = 2,
		BlackFortress120 = 3,
		Reinforcement = 4,
		Complete = 5
	}

	public override string ToString ()
	{
		return string.Format ("[LanvonoTutorialTracking: eventName={0}, eventData={1}, step={2}]" , eventName , LanvonoTrackingUtils.dictionary2String (eventData) , step);
	}

	protected override void _facebookTrack ()
	{
		FB.LogAppEvent (eventName, 0, eventData);
	}

	protected override void _gameAnalyticTrack ()
	{
		base._gameAnalyticTrack ();
	}

	protected override void _unityTrack ()
	{
		UnityEngine.Analytics.Analytics.CustomEvent (eventName , eventData);
	}
}
