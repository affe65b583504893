using UnityEngine;

/// <summary>
/// A visual effect on the battlefield. It follows followTransform when it has one, and is gone
/// after lifeTime seconds.
/// </summary>
public class BaseFX : MonoBehaviour {
	public Transform myTransform;
	public Transform followTransform;
	public float lifeTime = 1f;

	void Awake() {
		myTransform = transform;
	}

	void Start() {
		Invoke("remove", lifeTime);
	}

	void remove() {
		Destroy(gameObject);
	}

	void Update() {
		if (followTransform != null) {
			myTransform.position = followTransform.position;
		}
	}
}
