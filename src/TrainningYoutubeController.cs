/*
 * Links a training puzzle to its video. setPuzzleId looks up the puzzle, builds a watch URL from
 * its youtube_id and sets the description label. clickOn opens that URL and sends a tracking event
 * with the puzzle id.
 */
using UnityEngine;
using UnityEngine.UI;
using Sfs2X.Entities.Data;

public class TrainningYoutubeController : MonoBehaviour {

	public Text descText;
	int puzzleId;
	int numToShow = 1;
	string url;

	public void clickOn(){
		// Puzzle id 0 means no puzzle has been set, so the click does nothing.
		if(puzzleId!=0){
			Application.OpenURL(url);
			ClickYoutubeTracking action = new ClickYoutubeTracking(puzzleId);
			action.tracking();
		}
	}

	public void setPuzzleId(int id){
		puzzleId = id;
		ISFSObject sfsObj = RuntimeCenterData.TRAINING_PUZZLE.GetSFSObject(puzzleId.ToString());
		if(sfsObj.ContainsKey("youtube_id")){
			string urlVideo = sfsObj.GetUtfString("youtube_id");
			setUrl(urlVideo);
		}
		descText.text = new YoutubeDescLanguage().getText();
	}

	void setUrl(string urlVideo){
		url = string.Format("https://www.youtube.com/watch?v={0}", urlVideo);
	}
}
