/*
 * Reward popup loaded on demand as a single instance from a Resources prefab. show fills in the
 * gold amount from "g", reparents the panel and measures the canvas scale. Then it optionally
 * slides the content in from the right screen edge, holds it, and slides it back out. iTween calls
 * MoveRight and MoveCompleted by name on the instance, chaining the two moves.
 */
using UnityEngine;
using TMPro;
using Sfs2X.Entities.Data;

public class RewardPopController : MonoBehaviour {
	public RectTransform myTransform;
	public TextPic text;
	static RewardPopController ins;
	ISFSObject data;
	Transform transformContent;
	RectTransform rectTransformContent;
	float scaleFactor;
	public static RewardPopController getIns(){
		if(ins==null){
			GameObject prefab = Resources.Load<GameObject>("Prefabs/GUIs/NotifyPanel/RewardPopPanel");
			if(prefab==null){
				Debug.LogErrorFormat("Cannot load prefab for shop dialog.");
			}
			GameObject obj = Instantiate(prefab);
			obj.name = "RewardPopPanel";
			ins = obj.GetComponent<RewardPopController>();
			ins.myTransform = (RectTransform)ins.transform;
			// The first child is the moving content; later positioning uses its rect width.
			ins.transformContent = ins.myTransform.GetChild(0);
			ins.rectTransformContent = ins.transformContent.GetComponent<RectTransform>();
		}
		return ins;
	}

	public void show(Transform parent,ISFSObject data,bool right = true){
		this.data = data;
		setData();
		new SetParentJob(getIns().myTransform,parent,false,false).exe();
		scaleFactor = OverlayCanvasController.getIns().transform.GetComponent<Canvas>().scaleFactor;
		// Starts from the hidden position so every show animates from the same point.
		MoveCompleted();
		if(right){
			MoveLeft();	
		}
	}

	void setData(){
		int value = data.GetInt("g");
		text.text = string.Format("&g;   {0}",value);
	}

	void MoveLeft(){
		transformContent.position = vectLeft();
		// Slides to the visible position over one second, then MoveRight pauses 1.5 seconds before
		// sliding back out.
		iTween.MoveTo(transformContent.gameObject,iTween.Hash("x",vectRight().x,"time",1.0f,
			"oncomplete", "MoveRight","oncompletetarget", ins.gameObject));
	}

	public void MoveRight(){
		transformContent.position = vectRight();
		iTween.MoveTo(transformContent.gameObject,iTween.Hash("x",vectLeft().x,"time",1.0f,"delay",1.5f,
			"oncomplete", "MoveCompleted","oncompletetarget", ins.gameObject));
	}

	public void MoveCompleted(){
		// Also runs on disable, so a hidden panel resets to the off-screen spot.
		transformContent.position = vectLeft();
	}

	void OnDisable(){
		MoveCompleted();
	}

	Vector3 vectLeft(){
		Vector3 left = transformContent.position;
		// x at the screen width puts the content's pivot at the right edge, just outside the view
		// if the pivot is on the left.
		left.x = Screen.width;
		return left;
	}

	Vector3 vectRight(){
		Vector3 right = transformContent.position;
		// The rect width is in canvas units and is scaled to pixels. Example: screen 1080, width
		// 300, scale 1.5 gives 1080 − 450 = 630.
		right.x = Screen.width - rectTransformContent.rect.width*scaleFactor;
		return right;
	}
}
