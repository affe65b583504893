// Part of the Unity engine stand-in: UI controls the player acts on (button, input field, slider).
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI {
	public class Selectable : UIBehaviour {
		public bool interactable = true;
	}

	public class Button : Selectable, IPointerClickHandler {
		public class ButtonClickedEvent : UnityEvent {
		}

		public ButtonClickedEvent onClick = new ButtonClickedEvent();

		// A click on an interactable, active and enabled button runs its listeners.
		public virtual void OnPointerClick(PointerEventData eventData) {
			if (interactable && isActiveAndEnabled) onClick.Invoke();
		}
	}

	public class InputField : Selectable {
		public string text = "";
	}

	public class Slider : Selectable {
		public float value;
	}
}
