/*
 * Loads a prefab via PrefabControllerV2. exe starts or reuses the load and registers the job,
 * which the controller then polls each frame through updateMe until the prefab appears.
 */
using UnityEngine;

public class LoadPrefabAsyncJob : CallbackableObject {
	public LoadPrefabAsyncJob(string prefabPath){
		this.prefabPath = prefabPath;
	}

	public string prefabPath {
		get;
		private set;
	}

	public GameObject prefab{
		get;
		private set;
	}

	PrefabDefine prefabDefine;

	public override void exe(){
		this.prefabDefine = PrefabControllerV2.instance.loadPrefab (this.prefabPath, true);
		PrefabControllerV2.instance.addAsyncJob (this);
	}

	public void updateMe () {
		if (prefabDefine != null && prefabDefine.prefab != null) {
			this.prefab = prefabDefine.prefab;
			// Clearing prefabDefine turns later updateMe calls into no-ops, so the callbacks fire
			// once.
			this.prefabDefine = null;
			PrefabControllerV2.instance.removeAsyncJob (this);
			notifyCallbacks ();
		}
	}
}
