// Part of the Unity engine stand-in: the platform, language and network enums the game reads.
// Only the names the game uses (and the stand-in's own platform); the numbers are the stand-in's.
namespace UnityEngine {
	public enum RuntimePlatform {
		WindowsPlayer,
		Android,
		IPhonePlayer,
		WebGLPlayer
	}

	public enum SystemLanguage {
		ChineseSimplified,
		ChineseTraditional,
		Dutch,
		English,
		French,
		German,
		Indonesian,
		Italian,
		Japanese,
		Korean,
		Russian,
		Spanish,
		Turkish,
		Vietnamese
	}

	public enum NetworkReachability {
		NotReachable,
		ReachableViaCarrierDataNetwork,
		ReachableViaLocalAreaNetwork
	}
}
