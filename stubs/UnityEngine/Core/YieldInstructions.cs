// Part of the Unity engine stand-in: what a coroutine can wait on, and the running coroutine itself.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {
	public class YieldInstruction { }

	// Waits while keepWaiting is true; it is an enumerator, so a coroutine runs it as a nested one.
	public abstract class CustomYieldInstruction : IEnumerator {
		public abstract bool keepWaiting { get; }
		public object Current => null;
		public bool MoveNext() => keepWaiting;
		public virtual void Reset() { }
	}

	// Game time (scaled by Time.timeScale).
	public sealed class WaitForSeconds : YieldInstruction {
		internal readonly float seconds;
		public WaitForSeconds(float seconds) {
			this.seconds = seconds;
		}
	}

	public sealed class WaitForEndOfFrame : YieldInstruction { }

	public sealed class WaitUntil : CustomYieldInstruction {
		readonly Func<bool> predicate;
		public WaitUntil(Func<bool> predicate) {
			this.predicate = predicate;
		}
		public override bool keepWaiting => !predicate();
	}

	public class AsyncOperation : YieldInstruction {
		public bool isDone { get; internal set; }
		internal virtual void Complete() {
			isDone = true;
		}
	}

	public class ResourceRequest : AsyncOperation {
		internal string path;
		internal Type type;
		Object loaded;
		bool loadedSet;

		// Reading it before the request is done loads at once, as the engine does.
		public Object asset {
			get {
				if (!loadedSet) Complete();
				return loaded;
			}
		}

		internal override void Complete() {
			if (!loadedSet) {
				loaded = Resources.Load(path, type);
				loadedSet = true;
			}
			isDone = true;
		}
	}

	// A running coroutine: a stack of enumerators (a nested one runs to its end first) and what it waits on.
	public sealed class Coroutine : YieldInstruction {
		internal MonoBehaviour owner;
		internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		internal object waitingOn;
		internal int yieldFrame;
		internal double resumeTime;
		internal bool done;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine) {
			this.owner = owner;
			stack.Push(routine);
		}

		// Runs until the next yield that waits, or to the end.
		internal void Step() {
			while (!done) {
				if (stack.Count == 0) {
					done = true;
					// Coroutines that wait on this one go on at once.
					foreach (Coroutine c in PlayerLoop.coroutines.ToArray())
						if (c.waitingOn == this && !c.done) c.Step();
					return;
				}
				IEnumerator e = stack.Peek();
				bool more;
				try {
					more = e.MoveNext();
				} catch (Exception ex) {
					Debug.LogException(ex);
					done = true;
					return;
				}
				if (done) return;
				if (!more) {
					stack.Pop();
					continue;
				}
				object y = e.Current;
				if (y is IEnumerator nested) {
					stack.Push(nested);
					continue;
				}
				waitingOn = y;
				yieldFrame = Time.frameCount;
				if (y is WaitForSeconds w) resumeTime = Time.now + w.seconds;
				return;
			}
		}

		// Whether the wait is over, checked in a frame after the one it yielded in.
		internal bool Ready() {
			if (yieldFrame >= Time.frameCount) return false;
			switch (waitingOn) {
				case WaitForSeconds _: return Time.now + 1e-6 >= resumeTime;
				case WaitForEndOfFrame _: return false;
				case Coroutine other: return other.done;
				case AsyncOperation op: return op.isDone;
				default: return true;
			}
		}
	}
}
