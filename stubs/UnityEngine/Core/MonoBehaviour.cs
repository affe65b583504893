// Part of the Unity engine stand-in: MonoBehaviour, the base of the game's scripts (coroutines, Invoke).
using System.Collections;

namespace UnityEngine {
	public class MonoBehaviour : Behaviour {
		internal bool awoken;
		internal bool started;
		// OnEnable was sent and OnDisable not yet.
		internal bool onEnabled;
		internal bool destroying;

		// Runs the routine at once up to its first yield; it stops when the object is destroyed or made inactive.
		public Coroutine StartCoroutine(IEnumerator routine) {
			if (go == null || go.asset || destroyed || destroying || !go.activeInHierarchy) {
				Debug.LogError("Coroutine couldn't be started because the game object '" + name + "' is inactive!");
				return null;
			}
			var c = new Coroutine(this, routine);
			c.Step();
			if (!c.done) PlayerLoop.coroutines.Add(c);
			return c;
		}

		// Calls the method of that name (any access level, no parameters) after delay seconds of game time.
		public void Invoke(string methodName, float time) {
			PlayerLoop.AddInvoke(this, methodName, time, 0);
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate) {
			if (repeatRate <= 0.00001f) {
				Debug.LogError("Invoke repeat rate has to be larger than 0.00001F");
				return;
			}
			PlayerLoop.AddInvoke(this, methodName, time, repeatRate);
		}

		public void CancelInvoke(string methodName) {
			PlayerLoop.CancelInvokes(this, methodName);
		}

		public void CancelInvoke() {
			PlayerLoop.CancelInvokes(this, null);
		}
	}
}
