/*
 * Builds a tips dialog from tip ids: show loads and parents the prefab, setData runs one
 * GetTipTask per id and adds a TipItem under content for each that succeeds, and the video panel
 * appears only for a nonzero puzzle id.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class TipsDialog : BaseDialog {

	public const string PREFAB_PATH = "Prefabs/Dialogs/TipsDialog/TipsDialog";

	public Text titleText;
	public GameObject youtubePanel;
	public ContentSizeFitter sizeFitter;
	public TrainningYoutubeController youtubeButton;
	public Transform content;
	public GameObject item;

	private List<GetTipTask> list;



	public TipsDialog(){

	}

	private void setData(int[] tipsId){
		list = new List<GetTipTask>();
		GetTipTask task = null;
		for(int i = 0 ; i < tipsId.Length ; i++){
			task = new GetTipTask(tipsId[i]);
			task.exe();
			// Failed tips are skipped, so the dialog can have no items even when ids were given.
			if(!task.isError){
				list.Add(task);
				spawnItem(task);
			}
		}

		titleText.text = new TipTitleLanguage().getText();
	}

	private TipItem spawnItem(GetTipTask task){
		GameObject go = Instantiate(item);
		// Passing false keeps the item's local layout instead of its world position.
		go.transform.SetParent(content, false);
		TipItem tipItem = go.GetComponent<TipItem>();

		tipItem.setData(task);

		return tipItem;
	}

	public static TipsDialog show(Transform parent , int[] tipsID , int puzzleId = 0){
		// An empty id array creates nothing and returns null, so callers must check the result.
		if(tipsID.Length > 0){
			GameObject prefab = Resources.Load<GameObject>(PREFAB_PATH);
			GameObject go = Instantiate(prefab);
			new SetParentJob(go.transform , parent, false, false).exe();
			TipsDialog dialog = go.GetComponent<TipsDialog>();

			dialog.setData(tipsID);

			if(puzzleId == 0){
				dialog.youtubePanel.SetActive(false);
			}else{
				dialog.youtubePanel.SetActive(true);
				dialog.youtubeButton.setPuzzleId(puzzleId);
			}

			return dialog;
		}else{
			return null;
		}
	}


}
