// Part of the Unity engine stand-in: UnityEvent with the calls wired in a view (persistent) and listeners added at run time.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine.Events {
	public delegate void UnityAction();

	public abstract class UnityEventBase {
		// A call wired in the view: kept as target, method and argument so that Instantiate can point it at the copy.
		internal sealed class PersistentCall {
			public object target;
			public MethodInfo method;
			public object[] args;
		}

		internal List<PersistentCall> persistentCalls = new List<PersistentCall>();
		internal List<UnityAction> listeners = new List<UnityAction>();

		// Removes the listeners added at run time; the wired calls stay.
		public void RemoveAllListeners() {
			listeners.Clear();
		}

		internal void AddPersistentCall(object target, MethodInfo method, object[] args) {
			persistentCalls.Add(new PersistentCall { target = target, method = method, args = args });
		}

		// A copy whose wired targets and arguments pass through remap; run-time listeners are kept as they are.
		internal UnityEventBase CloneWith(Func<object, object> remap) {
			var copy = (UnityEventBase)MemberwiseClone();
			copy.persistentCalls = new List<PersistentCall>();
			foreach (PersistentCall p in persistentCalls) {
				object[] args = p.args == null ? null : Array.ConvertAll(p.args, x => remap(x));
				copy.AddPersistentCall(remap(p.target), p.method, args);
			}
			copy.listeners = new List<UnityAction>(listeners);
			return copy;
		}

		// Wired calls first (skipped when their target was destroyed), then the listeners, in order.
		internal void InvokeCalls() {
			foreach (PersistentCall p in persistentCalls.ToArray()) {
				if (p.target is Object o && o == null) continue;
				try {
					p.method.Invoke(p.target, p.args);
				} catch (TargetInvocationException e) when (e.InnerException != null) {
					ExceptionDispatchInfo.Capture(e.InnerException).Throw();
				}
			}
			foreach (UnityAction a in listeners.ToArray()) a();
		}
	}

	public class UnityEvent : UnityEventBase {
		public void AddListener(UnityAction call) {
			listeners.Add(call);
		}

		public void RemoveListener(UnityAction call) {
			listeners.RemoveAll(a => a.Equals(call));
		}

		public void Invoke() {
			InvokeCalls();
		}
	}
}
