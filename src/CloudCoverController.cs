using System;
using UnityEngine;

/// <summary>
/// The clouds that cover the screen while the game changes scene. show0 closes them and runs the
/// action once the screen is covered; hide0 opens them again. Kept across scenes: the new scene's
/// overlay opens the cover that the old scene closed.
/// </summary>
public class CloudCoverController : MonoBehaviour {

	public enum Anims {
		/// <summary>
		/// Already closed: the screen is covered at once.
		/// </summary>
		idle,
		/// <summary>
		/// Closing, which takes COVER_TIME seconds.
		/// </summary>
		cover
	}

	private const float COVER_TIME = 0.5f;

	private static CloudCoverController ins;

	public bool isShow;
	public Animator animator;
	private Action onCovered;

	public static CloudCoverController getIns() {
		if (ins == null) {
			GameObject go = new GameObject("CloudCoverController");
			DontDestroyOnLoad(go);
			ins = go.AddComponent<CloudCoverController>();
			ins.animator = go.AddComponent<Animator>();
		}
		return ins;
	}

	public static void show0(Anims anim, Action onCovered) {
		getIns().show(anim, onCovered);
	}

	public static void hide0() {
		getIns().hide();
	}

	private void show(Anims anim, Action onCovered) {
		CancelInvoke("covered");
		isShow = true;
		this.onCovered = onCovered;
		animator.Play(anim.ToString());
		if (anim == Anims.idle) {
			covered();
		} else {
			Invoke("covered", COVER_TIME);
		}
	}

	private void covered() {
		Action action = onCovered;
		onCovered = null;
		if (action != null) {
			action();
		}
	}

	/// <summary>
	/// Opens the cover. An action still waiting for the screen to be covered is dropped.
	/// </summary>
	public void hide() {
		CancelInvoke("covered");
		onCovered = null;
		isShow = false;
		animator.Play("hide");
	}
}
