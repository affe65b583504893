using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Toast notices. Messages wait in a queue and show one at a time, each for SHOW_TIME seconds, in a
/// toast view kept across scenes. Created on the first message.
/// </summary>
public class NotifyController : MonoBehaviour {

	public enum NotifyType {
		info,
		warning
	}

	public class Message {
		public string text;
		public NotifyType type;

		public Message(string text, NotifyType type) {
			this.text = text;
			this.type = type;
		}
	}

	private const string PREFAB_PATH = "Prefabs/Notify/NotifyToast";
	private const float SHOW_TIME = 2f;

	private static NotifyController ins;

	public Queue<Message> messages = new Queue<Message>();
	/// <summary>
	/// The message on screen; null when the toast is hidden.
	/// </summary>
	public Message current;
	public GameObject toast;
	public Text toastText;
	private float hideTime;

	public static NotifyController getIns() {
		if (ins == null) {
			GameObject go = new GameObject("NotifyController");
			DontDestroyOnLoad(go);
			ins = go.AddComponent<NotifyController>();
		}
		return ins;
	}

	public static void addMessage(string text, NotifyType type) {
		getIns().messages.Enqueue(new Message(text, type));
	}

	void Awake() {
		toast = Instantiate(Resources.Load<GameObject>(PREFAB_PATH));
		new SetParentJob(toast.transform, transform).exe();
		toastText = toast.transform.Find("Text").GetComponent<Text>();
		toast.SetActive(false);
	}

	void Update() {
		if (current != null && Time.time < hideTime) {
			return;
		}
		if (messages.Count > 0) {
			current = messages.Dequeue();
			toastText.text = current.text;
			toastText.color = current.type == NotifyType.warning ? Color.red : Color.white;
			toast.SetActive(true);
			hideTime = Time.time + SHOW_TIME;
		} else if (current != null) {
			current = null;
			toast.SetActive(false);
		}
	}
}
