// Part of the Unity engine stand-in: scenes, made from the host's scene table (no scene files).
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement {
	public struct Scene {
		readonly string sceneName;

		internal Scene(string name) {
			sceneName = name;
		}

		public string name => sceneName ?? "";

		/// <summary>The roots of the scene in creation order (those kept by DontDestroyOnLoad are not in it).</summary>
		public GameObject[] GetRootGameObjects() {
			var roots = new List<GameObject>();
			foreach (GameObject go in PlayerLoop.objects)
				if (!go.destroyed && go.transform.parentT == null && !go.dontDestroy) roots.Add(go);
			return roots.ToArray();
		}
	}

	public static class SceneManager {
		/// <summary>
		/// Stand-in only, filled by the host: for each scene name, the component types of its roots
		/// (one root GameObject a type, named after the type, with that component).
		/// </summary>
		public static Dictionary<string, Type[]> sceneTable = new Dictionary<string, Type[]>();

		/// <summary>
		/// Stand-in only, filled by the host: for each scene, the Resources paths of the prefab
		/// instances it holds, instantiated as roots (named as the prefab) before the component roots.
		/// </summary>
		public static Dictionary<string, string[]> sceneViews = new Dictionary<string, string[]>();

		static string activeScene = "";
		static string requested;

		public static Scene GetActiveScene() {
			return new Scene(activeScene);
		}

		// Takes effect at the start of the next PlayerLoop.RunFrame, as the engine loads at the next frame.
		public static void LoadScene(string sceneName) {
			requested = sceneName;
		}

		/// <summary>
		/// Destroys every root not kept by DontDestroyOnLoad (OnDisable, OnDestroy), makes the scene
		/// active, instantiates its prefab instances, then creates its component roots: all of them
		/// first, then Awake/OnEnable on each in table order.
		/// </summary>
		internal static void LoadPending() {
			if (requested == null) return;
			string sceneName = requested;
			requested = null;
			if (!sceneTable.TryGetValue(sceneName, out Type[] rootTypes)) {
				Debug.LogError("Scene '" + sceneName + "' couldn't be loaded because it is not in SceneManager.sceneTable.");
				return;
			}
			foreach (GameObject go in PlayerLoop.objects.ToArray())
				if (!go.destroyed && go.transform.parentT == null && !go.dontDestroy) PlayerLoop.DestroyNow(go);
			activeScene = sceneName;
			if (sceneViews.TryGetValue(sceneName, out string[] views))
				foreach (string path in views) {
					GameObject prefab = Resources.Load<GameObject>(path);
					Object.Instantiate(prefab).name = prefab.name;
				}
			var roots = new List<GameObject>();
			foreach (Type t in rootTypes) {
				var go = new GameObject(t.Name, true);
				go.AddComponent(t);
				roots.Add(go);
			}
			foreach (GameObject go in roots) PlayerLoop.Register(go);
			foreach (GameObject go in roots) PlayerLoop.RefreshTree(go);
		}

		internal static void ResetScene() {
			activeScene = "";
			requested = null;
		}
	}
}
