/*
 * A lazily created singleton that survives scene loads. It caches one PrefabDefine per resource
 * path and, each frame, polls the registered LoadPrefabAsyncJob objects so they can finish.
 */
using UnityEngine;
using System.Collections.Generic;

public class PrefabControllerV2 : UnityEngine.MonoBehaviour {
	

	private static PrefabControllerV2 _instance;
	public static PrefabControllerV2 instance {
		get { 
			if (_instance == null) {
				var go = new GameObject ();
				DontDestroyOnLoad (go);
				_instance = go.AddComponent<PrefabControllerV2> ();
				// init builds the job list here, right after AddComponent, so the list exists
				// before the first Update.
				_instance.init ();
			}
			return _instance;
		}
	}
		
	void init(){
		this.asyncJobList = new List<LoadPrefabAsyncJob> ();
	}

	[SerializeField]
	List<PrefabDefine> prefabPool = new List<PrefabDefine>();
	int i;
	public PrefabDefine loadPrefab(string path , bool isAsync = true){
		for (i = 0; i < prefabPool.Count; i++) {
			// A cached path is returned as is, even if it was first loaded with a different
			// isAsync.
			if (prefabPool [i].isTheSamePath (path)) {
				return prefabPool [i];
			}
		}
		PrefabDefine pd = new PrefabDefine ();
		pd.load (path , isAsync);
		prefabPool.Add (pd);
		return pd;
	}

	List<LoadPrefabAsyncJob> asyncJobList;

	void Update(){
		for (i = 0; i < asyncJobList.Count; i++) {
			asyncJobList [i].updateMe ();
		}
	}

	public void addAsyncJob(LoadPrefabAsyncJob job){
		if (!asyncJobList.Contains (job)) {
			asyncJobList.Add (job);
		}
	}

	public void removeAsyncJob(LoadPrefabAsyncJob job){
		asyncJobList.Remove (job);
	}
}
