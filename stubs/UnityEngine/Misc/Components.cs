// Part of the Unity engine stand-in: animation, sound, canvas and renderer components. They draw
// and play nothing; they hold what the game sets and record what it asks them to play.
using System.Collections.Generic;

namespace UnityEngine {
	public class Animator : Behaviour {
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

		public bool applyRootMotion;
		public RuntimeAnimatorController runtimeAnimatorController;
		// Stand-in only: the state last asked for with Play.
		public string playedState;
		// Stand-in only: the animation events of the states' clips (set in views), "State:seconds:function:intParameter"
		// each. Playing a state calls its events' functions on the object's scripts, as SendMessage does, that many
		// seconds of game time later, unless another state is played first.
		public List<string> events = new List<string>();

		public void Play(string stateName) {
			playedState = stateName;
			PlayerLoop.ScheduleAnimationEvents(this, stateName);
		}

		public void StopPlayback() {
		}

		public void SetBool(string name, bool value) {
			bools[name] = value;
		}

		public bool GetBool(string name) => bools.TryGetValue(name, out bool value) && value;
	}

	public class AudioSource : Behaviour {
		public AudioClip clip;
		public bool loop;
		public bool mute;
		// Stand-in only: the clip last played with PlayOneShot.
		public AudioClip lastOneShot;

		// True from Play until Stop.
		public bool isPlaying { get; private set; }

		public void Play() {
			isPlaying = true;
		}

		public void Stop() {
			isPlaying = false;
		}

		public void PlayOneShot(AudioClip clip) {
			lastOneShot = clip;
		}
	}

	public class Canvas : Behaviour {
		public float scaleFactor = 1;
	}

	public class CanvasGroup : Behaviour {
		public bool blocksRaycasts = true;
	}

	public class Renderer : Component {
		// Nothing is drawn: the bounds are an empty box at the object's position.
		public Bounds bounds => new Bounds(transform.position, Vector3.zero);
	}

	public class SpriteRenderer : Renderer {
		public Sprite sprite;
	}
}
