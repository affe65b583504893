// Part of the Unity engine stand-in for platform sign-in (Google Play Games / Game Center through
// Social): no accounts and no checks of its own. The local user is signed out unless the host or a
// test signs someone in (Social.signIn, stand-in only); Authenticate answers whether someone is,
// from the player loop as the platform answers later.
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
		static string signedIn;

		public static ILocalUser localUser { get; } = new LocalUser();

		/// <summary>The platform's user from now on, null for signed out (stand-in only: the host or a test sets it).</summary>
		public static void signIn(string id) {
			signedIn = id;
		}

		class LocalUser : ILocalUser {
			public string id => signedIn ?? "";
			public bool authenticated => signedIn != null;

			public void Authenticate(Action<bool> callback) {
				Debug.Log("Social.localUser.Authenticate: " + (authenticated ? "signed in as " + id : "not signed in") + " (stand-in)");
				if (callback != null) PlayerLoop.Later(() => callback(authenticated));
			}
		}
	}
}
