using UnityEngine;

/// <summary>
/// A piece of a resource that flies from where it was won to its counter in the HUD, then is gone;
/// the counter (lastSiblingTransform) is then drawn above the pieces still flying.
/// </summary>
public class FlyableObject : MonoBehaviour {
	public Transform lastSiblingTransform;

	private Transform target;

	public static FlyableObject newInstance(string prefabPath) {
		return ResourceManager.createGameObject(prefabPath).GetComponent<FlyableObject>();
	}

	/// <summary>
	/// Puts the piece under parent at from (the object it comes out of is fromTransform); with
	/// isRandom it starts anywhere within a tenth of radius around from.
	/// </summary>
	public void setData(Transform parent, Vector3 from, Transform fromTransform, Transform target, bool isRandom, float radius) {
		new SetParentJob(transform, parent, true).exe();
		if (isRandom) {
			from += new Vector3(Random.Range(-1f, 1f), Random.Range(-1f, 1f), 0) * radius * 0.1f;
		}
		transform.position = from;
		this.target = target;
	}

	public void fly() {
		iTween.MoveTo(gameObject, iTween.Hash("position", target.position, "time", 1f, "delay", Random.Range(0f, 0.3f), "oncomplete", "onFlyCompleted"));
	}

	void onFlyCompleted() {
		if (lastSiblingTransform != null) {
			lastSiblingTransform.SetAsLastSibling();
		}
		Destroy(gameObject);
	}
}
