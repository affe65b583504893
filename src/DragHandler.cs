/*
 * Lets a UI element be dragged with the pointer. On drag start it remembers its position and
 * parent, moves under the overlay canvas and stops blocking raycasts so targets beneath can
 * receive the drop. On drag end it goes back home unless something has reparented it.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class DragHandler : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler
{
	/// <summary>
	/// The object currently being dragged, or null between drags; it is static, so all instances
	/// share it.
	/// </summary>
	public static GameObject dragging;
	private Vector3 startPosition;
	private Transform parent;

	public void OnBeginDrag (PointerEventData eventData) {
		if (transform.parent.GetComponent<HorizontalLayoutGroup>() != null) {
			transform.parent.GetComponent<HorizontalLayoutGroup>().CalculateLayoutInputHorizontal();
		}
		dragging = gameObject;
		startPosition = transform.position;
		parent = transform.parent;
		new SetParentJob (transform, OverlayCanvasController.getIns().transform, false, false).exe();
		// Needs a CanvasGroup on this object, and this object must have a parent when the drag
		// starts.
		GetComponent<CanvasGroup>().blocksRaycasts = false;
	}

	public void OnDrag (PointerEventData eventData) {
		transform.position = Input.mousePosition;
	}

	public void OnEndDrag (PointerEventData eventData) {
		dragging = null;
		GetComponent<CanvasGroup>().blocksRaycasts = true;

		// Unity sends OnDrop before OnEndDrag, so a drop target that reparented the item makes
		// this false and the item stays where it was dropped.
		if (transform.parent == parent || transform.parent == OverlayCanvasController.getIns().transform) {
			transform.position = startPosition;
			new SetParentJob (transform, parent, false, false).exe();
		}
	}
}
