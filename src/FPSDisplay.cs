using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The frame-rate counter that the hidden build-info panel turns on. Made on first use and kept
/// across scenes; the splash hides it.
/// </summary>
public class FPSDisplay : MonoBehaviour
{
	private static FPSDisplay ins;

	public Text text;
	private float deltaTime;

	public static FPSDisplay Instance {
		get {
			if (ins == null) {
				GameObject go = new GameObject ("FPSDisplay");
				DontDestroyOnLoad (go);
				ins = go.AddComponent<FPSDisplay> ();
			}
			return ins;
		}
	}

	void Awake ()
	{
		text = gameObject.AddComponent<Text> ();
	}

	/// <summary>
	/// The frame time is smoothed over the last frames.
	/// </summary>
	void Update ()
	{
		deltaTime += (Time.deltaTime - deltaTime) * 0.1f;
		text.text = string.Format ("{0:0.0} ms ({1:0.} fps)", deltaTime * 1000f, 1f / deltaTime);
	}
}
