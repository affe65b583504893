using UnityEngine;

/// <summary>
/// Moves a transform under a new parent, or to the scene root when the parent is null. By default
/// the child keeps its local position and scale (the UI way); worldPositionStays keeps its place
/// in the world instead, and resetScale sets its local scale back to one.
/// </summary>
public class SetParentJob {
	private Transform child;
	private Transform parent;
	private bool worldPositionStays;
	private bool resetScale;

	public SetParentJob(Transform child) : this(child, null) {
	}

	public SetParentJob(Transform child, Transform parent, bool worldPositionStays = false, bool resetScale = false) {
		this.child = child;
		this.parent = parent;
		this.worldPositionStays = worldPositionStays;
		this.resetScale = resetScale;
	}

	public void exe() {
		child.SetParent(parent, worldPositionStays);
		if (resetScale) {
			child.localScale = Vector3.one;
		}
	}
}
