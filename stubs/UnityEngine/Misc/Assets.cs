// Part of the Unity engine stand-in: art assets. The art is missing, so each is a blank placeholder
// (Resources creates them with the parameterless constructor and names them after their path).
namespace UnityEngine {
	public class Sprite : Object {
	}

	public class AudioClip : Object {
		// Seconds; a placeholder clip lasts 0.
		public float length;
	}

	public class RuntimeAnimatorController : Object {
	}
}
