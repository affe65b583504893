// Part of the Unity engine stand-in: Resources.Load of views (Resources/<path>.json) and of placeholder art.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine {
	public static class Resources {
		static string rootValue;
		static bool rootSet;
		static readonly Dictionary<(string, Type), Object> cache = new Dictionary<(string, Type), Object>();

		/// <summary>
		/// Stand-in only: the folder that holds the views. By default the first folder named "Resources"
		/// found walking up from the current directory, or else from the application's base directory.
		/// Setting it empties the cache.
		/// </summary>
		public static string root {
			get {
				if (!rootSet) {
					rootValue = FindRoot(Directory.GetCurrentDirectory()) ?? FindRoot(AppContext.BaseDirectory);
					rootSet = true;
				}
				return rootValue;
			}
			set {
				rootValue = value;
				rootSet = true;
				ClearCache();
			}
		}

		static string FindRoot(string start) {
			for (DirectoryInfo d = new DirectoryInfo(start); d != null; d = d.Parent) {
				string candidate = Path.Combine(d.FullName, "Resources");
				if (Directory.Exists(candidate)) return candidate;
			}
			return null;
		}

		public static T Load<T>(string path) where T : Object {
			return (T)Load(path, typeof(T));
		}

		public static Object Load(string path) {
			return Load(path, typeof(GameObject));
		}

		// Done at the start of the next frame.
		public static ResourceRequest LoadAsync<T>(string path) where T : Object {
			var request = new ResourceRequest { path = path, type = typeof(T) };
			PlayerLoop.pendingOperations.Add(request);
			return request;
		}

		/// <summary>
		/// A GameObject (or a component of it) comes from the view file, built once per path as a prefab
		/// asset; with no view file, from a blank GameObject asset named after the path. Any other type
		/// is a blank placeholder of that type named after its file, as Unity names assets (the art is
		/// missing).
		/// </summary>
		internal static Object Load(string path, Type type) {
			if (type == typeof(Object) || type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type)) {
				GameObject view = (GameObject)Cached(path, typeof(GameObject), () => LoadView(path));
				return type == typeof(GameObject) || type == typeof(Object) ? view : view.GetComponent(type);
			}
			return Cached(path, type, () => {
				try {
					var placeholder = (Object)Activator.CreateInstance(type, true);
					placeholder.name = Path.GetFileName(path);
					return placeholder;
				} catch (Exception e) {
					Debug.LogError("Resources.Load: cannot make a placeholder " + type.Name + " for " + path + ": " + e.Message);
					return null;
				}
			});
		}

		static Object Cached(string path, Type type, Func<Object> make) {
			if (cache.TryGetValue((path, type), out Object o) && !ReferenceEquals(o, null) && !o.destroyed) return o;
			o = make();
			cache[(path, type)] = o;
			return o;
		}

		static GameObject LoadView(string path) {
			string file = root == null ? null : Path.Combine(root, path + ".json");
			if (file != null && File.Exists(file)) {
				try {
					return ViewLoader.Load(File.ReadAllText(file), path);
				} catch (Exception e) {
					Debug.LogError("Resources.Load: view " + file + " could not be read: " + e.Message);
				}
			}
			return new GameObject(path, true);
		}

		internal static void ClearCache() {
			cache.Clear();
		}
	}
}
