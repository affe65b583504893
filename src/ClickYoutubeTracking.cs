/*
 * Logs a tap on a puzzle's YouTube video, sending the puzzle id as a string under "PuzzleID".
 */
using System.Collections.Generic;

public class ClickYoutubeTracking : BaseTrackingAdapter
{
	private int puzzleID;
	public ClickYoutubeTracking (int puzzleID)
	{
		this.puzzleID = puzzleID;
	}

	public override Dictionary<string, object> dic {
		get {
			Dictionary<string, object> dic = new Dictionary<string, object> ();
			dic.Add ("PuzzleID", puzzleID.ToString ());
			return dic;
		}
	}

	public override string key {
		get {
			return "Watch_Youtube_Tracking";
		}
	}
}
