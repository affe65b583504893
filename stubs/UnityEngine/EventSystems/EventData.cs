// Part of the Unity engine stand-in: pointer event data, the handler interfaces and UIBehaviour.
namespace UnityEngine.EventSystems {
	public class BaseEventData { }

	/// <summary>
	/// Built with no arguments here; Unity's PointerEventData constructor needs an EventSystem.
	/// </summary>
	public class PointerEventData : BaseEventData {
		public enum InputButton { Left, Right, Middle }

		public InputButton button { get; set; }
		public Vector2 position { get; set; }
		public Vector2 pressPosition { get; set; }
	}

	public interface IEventSystemHandler { }

	public interface IPointerClickHandler : IEventSystemHandler {
		void OnPointerClick(PointerEventData eventData);
	}

	public interface IInitializePotentialDragHandler : IEventSystemHandler {
		void OnInitializePotentialDrag(PointerEventData eventData);
	}

	public interface IBeginDragHandler : IEventSystemHandler {
		void OnBeginDrag(PointerEventData eventData);
	}

	public interface IDragHandler : IEventSystemHandler {
		void OnDrag(PointerEventData eventData);
	}

	public interface IEndDragHandler : IEventSystemHandler {
		void OnEndDrag(PointerEventData eventData);
	}

	public interface IDropHandler : IEventSystemHandler {
		void OnDrop(PointerEventData eventData);
	}

	/// <summary>
	/// Empty here, unlike Unity's, which adds IsActive.
	/// </summary>
	public abstract class UIBehaviour : MonoBehaviour { }
}
