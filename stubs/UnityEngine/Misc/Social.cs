// Part of the Unity engine stand-in for platform sign-in (Google Play Games / Game Center through
// Social): the local user is never signed in, and Authenticate always answers false, from the player loop as the platform answers later.
using System;

namespace UnityEngine.SocialPlatforms {
	public interface IUserProfile {
		string id { get; }
	}

	public interface ILocalUser : IUserProfile {
		bool authenticated { get; }
		void Authenticate(Action<bool> callback);
	}
}

namespace UnityEngine {
	using UnityEngine.SocialPlatforms;

	public static class Social {
		public static ILocalUser localUser { get; } = new SignedOutUser();

		class SignedOutUser : ILocalUser {
			public string id => "";
			public bool authenticated => false;

			public void Authenticate(Action<bool> callback) {
				Debug.Log("Social.localUser.Authenticate: not signed in (stand-in)");
				if (callback != null) PlayerLoop.Later(() => callback(false));
			}
		}
	}
}
