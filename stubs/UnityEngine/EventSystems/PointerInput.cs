// Part of the Unity engine stand-in: clicks and drags a GameObject as the EventSystem would (stand-in only API).
using System;
using System.Collections.Generic;

namespace UnityEngine.EventSystems {
	public static class PointerInput {
		// Sends OnPointerClick (left button) to the enabled click handlers of target, when it is active.
		public static void Click(GameObject target) {
			if (!Reachable(target, "Click")) return;
			var data = new PointerEventData { button = PointerEventData.InputButton.Left };
			foreach (IPointerClickHandler h in Handlers<IPointerClickHandler>(target)) Send(() => h.OnPointerClick(data));
		}

		/// <summary>
		/// Drags target from one screen point to another: OnInitializePotentialDrag, OnBeginDrag, OnDrag in
		/// four steps, OnEndDrag, then OnDrop on the drop handlers of target, each with position and
		/// pressPosition set.
		/// </summary>
		public static void Drag(GameObject target, Vector2 from, Vector2 to) {
			if (!Reachable(target, "Drag")) return;
			var data = new PointerEventData { button = PointerEventData.InputButton.Left, position = from, pressPosition = from };
			foreach (IInitializePotentialDragHandler h in Handlers<IInitializePotentialDragHandler>(target)) Send(() => h.OnInitializePotentialDrag(data));
			foreach (IBeginDragHandler h in Handlers<IBeginDragHandler>(target)) Send(() => h.OnBeginDrag(data));
			const int steps = 4;
			for (int i = 1; i <= steps; i++) {
				data.position = from + (to - from) * ((float)i / steps);
				foreach (IDragHandler h in Handlers<IDragHandler>(target)) Send(() => h.OnDrag(data));
			}
			data.position = to;
			foreach (IEndDragHandler h in Handlers<IEndDragHandler>(target)) Send(() => h.OnEndDrag(data));
			foreach (IDropHandler h in Handlers<IDropHandler>(target)) Send(() => h.OnDrop(data));
		}

		// A missing or inactive object cannot be reached by the pointer: a warning says so.
		static bool Reachable(GameObject target, string what) {
			if (target == null) Debug.LogWarning("PointerInput." + what + ": the target is null or destroyed.");
			else if (!target.activeInHierarchy) Debug.LogWarning("PointerInput." + what + ": " + target.name + " is not active.");
			else return true;
			return false;
		}

		static List<T> Handlers<T>(GameObject target) {
			var list = new List<T>();
			foreach (Component c in target.components.ToArray())
				if (c is T h && !c.destroyed && (!(c is Behaviour b) || b.isActiveAndEnabled)) list.Add(h);
			return list;
		}

		// A handler's exception is logged, as the EventSystem does.
		static void Send(Action call) {
			try {
				call();
			} catch (Exception e) {
				Debug.LogException(e);
			}
		}
	}
}
