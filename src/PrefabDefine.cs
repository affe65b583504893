/*
 * Holds one prefab loaded from Resources for a single path. The load is either immediate or goes
 * through a ResourceRequest, whose result the prefab getter collects on the first read after the
 * request is done.
 */
using UnityEngine;

[System.Serializable]
public class PrefabDefine {

	[SerializeField]
	string path;
	[SerializeField]
	GameObject _prefab;
	public GameObject prefab {
		get {
			// isLoaded and isLoading look only at _prefab, so after an async load they change only
			// once this getter has run.
			if (reqAsync != null && _prefab == null && reqAsync.isDone) {
				this._prefab = reqAsync.asset as GameObject;
				this.reqAsync = null;
			}
			return _prefab;
		}
	}

	public bool isTheSamePath(string comparePath){
		return this.path.Equals (comparePath);
	}
	public bool isLoadedWithPath(string path){return this.path.Equals (path) && this.isLoaded;}
	public bool isLoaded{ get { return _prefab != null;} }
	public bool isNotLoaded{ get { return _prefab == null;} }
	public void setPrefabObject(GameObject prefab){_prefab = prefab;}
	bool _isLoading;
	public bool isLoading {
		get {
			if (_prefab != null) {
				_isLoading = false;
			}
			return _isLoading;
		}
	}
	void setIsLoading(bool a){_isLoading = a;}

	ResourceRequest reqAsync;

	public GameObject load(string path , bool isAsync){
		// The path may be set once; a second load call logs an error and returns null without
		// loading.
		if (string.IsNullOrEmpty (this.path)) {
			this.path = path;
			if (isAsync) {
				setIsLoading (true);
				this.reqAsync = Resources.LoadAsync <GameObject>(path);
				return null;
			} else {
				_prefab = Resources.Load <GameObject>(path);
				return _prefab;
			}
		} else {
			Debug.LogErrorFormat ("Một Object prefab define chỉ được dùng cho 1 path, không được set lại. Vui lòng tạo object mới.");
			return null;
		}
	}
}
