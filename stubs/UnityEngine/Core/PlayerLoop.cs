// Part of the Unity engine stand-in: the player loop that the host and the tests call, one frame a call (stand-in only API).
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine {
	public static class PlayerLoop {
		// Seconds of unscaled time a frame.
		public static float frameStep = 0.05f;

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static readonly List<Object> pendingDestroys = new List<Object>();
		internal static readonly List<AsyncOperation> pendingOperations = new List<AsyncOperation>();
		static readonly List<InvokeCall> invokes = new List<InvokeCall>();
		static readonly List<AnimationEventCall> animationEvents = new List<AnimationEventCall>();
		static readonly List<Action> laterCalls = new List<Action>();
		static bool inFrame;

		class AnimationEventCall {
			public Animator animator;
			public string function;
			public int parameter;
			public double due;
		}

		class InvokeCall {
			public MonoBehaviour target;
			public string name;
			public MethodInfo method;
			public double due;
			public double rate;
			public bool cancelled;
		}

		/// <summary>
		/// One frame: a scene asked for by LoadScene is loaded, time advances by frameStep * timeScale,
		/// async loads asked for before this frame complete, the platform's answers asked for before now
		/// are called (Later), then Start (scripts not started yet),
		/// FixedUpdate (once a frame), Update, coroutines, Invoke timers, animation events, LateUpdate, end-of-frame
		/// waits, and last the Destroys asked for.
		/// </summary>
		public static void RunFrame() {
			if (inFrame) throw new InvalidOperationException("PlayerLoop.RunFrame called from inside a frame.");
			inFrame = true;
			try {
				SceneManager.LoadPending();
				Time.Advance(frameStep);
				foreach (AsyncOperation op in pendingOperations.ToArray()) op.Complete();
				pendingOperations.Clear();
				Action[] answers = laterCalls.ToArray();
				laterCalls.Clear();
				foreach (Action call in answers) Messages.Call(call.Target, call.Method, null);
				MonoBehaviour[] all = behaviours.ToArray();
				foreach (MonoBehaviour b in all) {
					if (b.onEnabled && !b.started) {
						b.started = true;
						Messages.Send(b, "Start");
					}
				}
				SendToStarted(all, "FixedUpdate");
				SendToStarted(all, "Update");
				foreach (Coroutine c in coroutines.ToArray())
					if (!c.done && c.Ready()) c.Step();
				RunInvokes();
				RunAnimationEvents();
				SendToStarted(all, "LateUpdate");
				foreach (Coroutine c in coroutines.ToArray())
					if (!c.done && c.waitingOn is WaitForEndOfFrame) c.Step();
				coroutines.RemoveAll(c => c.done);
				DestroyPending();
			} finally {
				inFrame = false;
			}
		}

		static void SendToStarted(MonoBehaviour[] all, string message) {
			foreach (MonoBehaviour b in all)
				if (b.onEnabled && b.started) Messages.Send(b, message);
		}

		public static void RunFrames(int count) {
			for (int i = 0; i < count; i++) RunFrame();
		}

		// Runs frames until that much game time has passed.
		public static void RunSeconds(float seconds) {
			double end = Time.now + seconds;
			while (Time.now + 1e-6 < end) {
				if (Time.timeScale <= 0) throw new InvalidOperationException("Time.timeScale is 0: game time does not pass.");
				RunFrame();
			}
		}

		// Runs frames until the condition holds (checked before each frame); false if it still fails after maxFrames.
		public static bool RunUntil(Func<bool> condition, int maxFrames = 1000) {
			for (int i = 0; i < maxFrames; i++) {
				if (condition()) return true;
				RunFrame();
			}
			return condition();
		}

		/// <summary>
		/// Back to an empty world: every scene object (DontDestroyOnLoad ones too) is marked destroyed
		/// without any message, coroutines, Invokes, pending Destroys and loads are dropped, Time is back
		/// to 0 (timeScale 1), there is no active scene and the Resources cache is emptied.
		/// frameStep, the scene table, Resources.root and PlayerPrefs are kept.
		/// </summary>
		public static void Reset() {
			foreach (GameObject go in objects) {
				foreach (Component c in go.components) c.destroyed = true;
				go.destroyed = true;
			}
			objects.Clear();
			behaviours.Clear();
			foreach (Coroutine c in coroutines) c.done = true;
			coroutines.Clear();
			invokes.Clear();
			animationEvents.Clear();
			laterCalls.Clear();
			pendingDestroys.Clear();
			pendingOperations.Clear();
			Time.Reset();
			SceneManager.ResetScene();
			Resources.ClearCache();
		}

		// A platform service's answer (a callback the game hands it), called by the player loop once the call that asked for it has returned, as the service answers later.
		internal static void Later(Action call) {
			laterCalls.Add(call);
		}

		// Sends OnApplicationPause(paused) to the scripts on active objects.
		public static void SendApplicationPause(bool paused) {
			foreach (MonoBehaviour b in behaviours.ToArray())
				if (b.awoken && !b.destroyed && b.go.activeInHierarchy) Messages.Send(b, "OnApplicationPause", paused);
		}

		// Sends OnApplicationQuit to the scripts on active objects, then saves PlayerPrefs as the engine does on quit.
		public static void Quit() {
			foreach (MonoBehaviour b in behaviours.ToArray())
				if (b.awoken && !b.destroyed && b.go.activeInHierarchy) Messages.Send(b, "OnApplicationQuit");
			PlayerPrefs.Save();
		}

		// Brings a script's Awake/OnEnable/OnDisable state in line with its object; stops its coroutines when inactive.
		internal static void Refresh(MonoBehaviour b) {
			GameObject go = b.go;
			if (go == null || go.asset || b.destroyed) return;
			if (!b.destroying && go.activeInHierarchy && !b.awoken) {
				b.awoken = true;
				Messages.Send(b, "Awake");
			}
			bool active = !b.destroying && !b.destroyed && go.activeInHierarchy;
			bool wanted = active && b.enabledValue;
			if (wanted && !b.onEnabled) {
				b.onEnabled = true;
				Messages.Send(b, "OnEnable");
			} else if (!wanted && b.onEnabled) {
				b.onEnabled = false;
				Messages.Send(b, "OnDisable");
			}
			if (!active) StopCoroutines(b);
		}

		internal static void RefreshTree(GameObject root) {
			foreach (GameObject go in Subtree(root))
				foreach (Component c in go.components.ToArray())
					if (c is MonoBehaviour b) Refresh(b);
		}

		internal static List<GameObject> Subtree(GameObject root) {
			var list = new List<GameObject>();
			AddSubtree(root.transform, list);
			return list;
		}

		static void AddSubtree(Transform t, List<GameObject> list) {
			list.Add(t.go);
			foreach (Transform c in t.children) AddSubtree(c, list);
		}

		// Puts a hierarchy built as an asset (a copy, a scene root) into the scene, then sends Awake/OnEnable.
		internal static void AddToScene(GameObject root) {
			Register(root);
			RefreshTree(root);
		}

		// Puts a hierarchy into the scene without messages.
		internal static void Register(GameObject root) {
			foreach (GameObject go in Subtree(root)) {
				go.asset = false;
				objects.Add(go);
				foreach (Component c in go.components)
					if (c is MonoBehaviour b) behaviours.Add(b);
			}
		}

		static void StopCoroutines(MonoBehaviour b) {
			foreach (Coroutine c in coroutines)
				if (c.owner == b) c.done = true;
		}

		internal static void AddInvoke(MonoBehaviour target, string name, float delay, float rate) {
			MethodInfo m = Messages.Find(target.GetType(), name, false);
			if (m == null) {
				Debug.LogError("Trying to Invoke method: " + target.GetType().Name + "." + name + " couldn't be called.");
				return;
			}
			invokes.Add(new InvokeCall { target = target, name = name, method = m, due = Time.now + delay, rate = rate });
		}

		internal static void CancelInvokes(MonoBehaviour target, string name) {
			foreach (InvokeCall i in invokes)
				if (i.target == (object)target && (name == null || i.name == name)) i.cancelled = true;
		}

		static void RunInvokes() {
			foreach (InvokeCall i in invokes.ToArray()) {
				while (!i.cancelled && !i.target.destroyed && Time.now + 1e-6 >= i.due) {
					if (i.rate > 0) i.due += i.rate;
					else i.cancelled = true;
					Messages.Call(i.target, i.method, null);
				}
			}
			invokes.RemoveAll(i => i.cancelled || i.target.destroyed);
		}

		internal static void ScheduleAnimationEvents(Animator animator, string state) {
			animationEvents.RemoveAll(e => e.animator == animator);
			foreach (string e in animator.events) {
				string[] p = e.Split(':');
				if (p[0] == state)
					animationEvents.Add(new AnimationEventCall { animator = animator, function = p[2], parameter = int.Parse(p[3]), due = Time.now + double.Parse(p[1], System.Globalization.CultureInfo.InvariantCulture) });
			}
		}

		static void RunAnimationEvents() {
			foreach (AnimationEventCall e in animationEvents.ToArray()) {
				if (e.animator.destroyed) {
					animationEvents.Remove(e);
				} else if (Time.now + 1e-6 >= e.due) {
					animationEvents.Remove(e);
					if (e.animator.isActiveAndEnabled) e.animator.gameObject.SendMessage(e.function, e.parameter, SendMessageOptions.DontRequireReceiver);
				}
			}
		}

		// Destroys now what Destroy asked for; OnDestroy may ask for more, destroyed in the same pass.
		static void DestroyPending() {
			while (pendingDestroys.Count > 0) {
				Object[] batch = pendingDestroys.ToArray();
				pendingDestroys.Clear();
				foreach (Object o in batch) DestroyNow(o);
			}
		}

		// Sends OnDisable then OnDestroy, takes the object out of the scene and marks it destroyed.
		internal static void DestroyNow(Object obj) {
			if (obj.destroyed) return;
			if (obj is GameObject root) {
				List<GameObject> tree = Subtree(root);
				var scripts = new List<MonoBehaviour>();
				foreach (GameObject go in tree)
					foreach (Component c in go.components)
						if (c is MonoBehaviour b) scripts.Add(b);
				foreach (MonoBehaviour b in scripts) {
					b.destroying = true;
					Refresh(b);
				}
				foreach (MonoBehaviour b in scripts)
					if (b.awoken) Messages.Send(b, "OnDestroy");
				root.transform.Attach(null);
				foreach (GameObject go in tree) {
					foreach (Component c in go.components) c.destroyed = true;
					go.destroyed = true;
				}
				objects.RemoveAll(go => go.destroyed);
				behaviours.RemoveAll(b => b.destroyed);
			} else if (obj is Component comp) {
				if (comp is MonoBehaviour b) {
					b.destroying = true;
					Refresh(b);
					if (b.awoken) Messages.Send(b, "OnDestroy");
					behaviours.Remove(b);
				}
				comp.go.components.Remove(comp);
				comp.destroyed = true;
			} else {
				obj.destroyed = true;
			}
		}
	}
}
