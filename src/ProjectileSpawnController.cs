/*
 * Pools projectile objects by kind. A request first reuses a free pooled instance of that kind.
 * Otherwise it loads the kind's prefab from Resources once, instantiates it and adds the new
 * instance to the pool. Start registers each kind's prefab path and stores this component in a
 * static field that spawn1 goes through, so Start must have run before any static spawn.
 * cleanAllPool destroys every pooled object, while loaded prefabs stay cached in their info
 * entries.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ProjectileSpawnController: MonoBehaviour {

	/// <summary>
	/// Every value except None gets a prefab path in Start; asking for None finds no entry, so
	/// spawn2 returns null.
	/// </summary>
	public enum Projectiles {

		Fireball,

		Projectile2100,

		Projectile2200,

		Projectile2300,

		Projectile2400,
		Projectile2400Blue,

		Projectile2500,

		Projectile2600,
		Projectile2600Axe,
		Projectile2600Global,
		Projectile2600Skull,

		Projectile3100,

		Projectile3200,
		Projectile3200Crit,

		Projectile3300,

		Projectile3400,

		Projectile3500,

		Projectile3600,

		Projectile6100,

		Projectile6300,

		Projectile6400,

		Projectile301,
		Projectile301Fury,

		Projectile302,
		Projectile302Fury,

		Projectile201Fury,

		Projectile4200,

		Projectile303W1,
		Projectile303W2,
		Projectile303W3,
		Projectile303W4,

		None

	}

	/// <summary>
	/// Pairs a projectile kind with its Resources path and caches the loaded prefab, so the path is
	/// read only until a load succeeds.
	/// </summary>
	[Serializable]
	public class ProjectilePrefabInfo {
		[Header("Loại project tile.")]
		public Projectiles projectile;

		[Header("Game designer set trường này.")]
		public string prefabPath;

		[Header("Nếu object này chưa có thì sẽ được load lên từ prefabPath, dùng để cache resource đã load.")]
		public GameObject prefab;

		public ProjectilePrefabInfo(Projectiles pro, string prefabPath) {
			this.prefabPath = prefabPath;
			this.projectile = pro;
		}

		public GameObject spawn() {
			// Loads only when nothing is cached; a failed load leaves prefab null, so the next
			// call tries the path again.
			if (prefab == null) {
				prefab = Resources.Load<GameObject>(prefabPath);
			}
			if (prefab == null) {
				Debug.LogErrorFormat("Load projectile null: {0}", prefabPath);
				return null;
			}
			return GameObject.Instantiate(prefab);
		}
		
	}

	/// <summary>
	/// Loop counter shared by both loops in spawn2; cleanAllPool declares its own local of the same
	/// name instead.
	/// </summary>
	private int i;

	[Header("Danh sách prefab của bullet sẽ được pool.")]
	List<ProjectilePrefabInfo> prefabList = new List<ProjectilePrefabInfo>();
	/// <summary>
	/// Holds every instance this controller has created, free or in use; entries leave the list
	/// only through cleanAllPool.
	/// </summary>
	public List<Projectile> pool = new List<Projectile>();

	// cache lại để skill khác gọi
	private static ProjectileSpawnController ins;

	void Start () {
		// Assigned before registration, so getIns returns this component from here on.
		ins = this;
		prefabList.Add(new ProjectilePrefabInfo(Projectiles.Fireball, "Prefabs/battle/ProjectTiles/FireBall/Fireball"));
		prefabList.Add(new ProjectilePrefabInfo(Projectiles.Projectile2100, "Prefabs/battle/ProjectTiles/Projectile2100/Projectile2100"));
		prefabList.Add(new ProjectilePrefabInfo(Projectiles.Projectile2200, "Prefabs/battle/ProjectTiles/Projectile2200/Projectile2200"));
		prefabList.Add(new ProjectilePrefabInfo(Projectiles.Projectile2300, "Prefabs/battle/ProjectTiles/Projectile2300/Projectile2300"));
		prefabList.Add(new ProjectilePrefabInfo(Projectiles.Projectile2400, "Prefabs/battle/ProjectTiles/Projectile2400/Projectile2400"));
		prefabList.Add(new ProjectilePrefabInfo(Projectiles.Projectile2400Blue, "Prefabs/battle/ProjectTiles/Projectile2400Blue/Projectile2400Blue"));
		prefabList.Add(new ProjectilePrefabInfo(Projectiles.Projectile2500, "Prefabs/battle/ProjectTiles/Projectile2500/Projectile2500"));

		prefabList.Add(new ProjectilePrefabInfo(Projectiles.Projectile2600, "Prefabs/battle/ProjectTiles/Projectile2600/Projectile2600"));
		prefabList.Add(new ProjectilePrefabInfo(Projectiles.Projectile2600Axe, "Prefabs/battle/ProjectTiles/Projectile2600Axe/Projectile2600Axe"));
		prefabList.Add(new ProjectilePrefabInfo(Projectiles.Projectile2600Global, "Prefabs/battle/ProjectTiles/Projectile2600Global/Projectile2600Global"));
		prefabList.Add(new ProjectilePrefabInfo(Projectiles.Projectile2600Skull, "Prefabs/battle/ProjectTiles/Projectile2600Skull/Projectile2600Skull"));

		prefabList.Add(new ProjectilePrefabInfo(Projectiles.Projectile3100, "Prefabs/battle/ProjectTiles/Projectile3100/Projectile3100"));
		prefabList.Add(new ProjectilePrefabInfo(Projectiles.Projectile3200, "Prefabs/battle/ProjectTiles/Projectile3200/Projectile3200"));
		prefabList.Add(new ProjectilePrefabInfo(Projectiles.Projectile3200Crit, "Prefabs/battle/ProjectTiles/Projectile3200Crit/Projectile3200Crit"));
		prefabList.Add(new ProjectilePrefabInfo(Projectiles.Projectile3300, "Prefabs/battle/ProjectTiles/Projectile3300/Projectile3300"));
		prefabList.Add(new ProjectilePrefabInfo(Projectiles.Projectile3400, "Prefabs/battle/ProjectTiles/Projectile3400/Projectile3400"));
		prefabList.Add(new ProjectilePrefabInfo(Projectiles.Projectile3500, "Prefabs/battle/ProjectTiles/Projectile3500/Projectile3500"));
		prefabList.Add(new ProjectilePrefabInfo(Projectiles.Projectile3600, "Prefabs/battle/ProjectTiles/Projectile3600/Projectile3600"));

		prefabList.Add(new ProjectilePrefabInfo(Projectiles.Projectile6100, "Prefabs/battle/ProjectTiles/Projectile6100/Projectile6100"));
		prefabList.Add(new ProjectilePrefabInfo(Projectiles.Projectile6300, "Prefabs/battle/ProjectTiles/Projectile6300/Projectile6300"));
		prefabList.Add(new ProjectilePrefabInfo(Projectiles.Projectile6400, "Prefabs/battle/ProjectTiles/Projectile6400/Projectile6400"));

		prefabList.Add(new ProjectilePrefabInfo(Projectiles.Projectile301, "Prefabs/battle/ProjectTiles/Projectile301/Projectile301"));
		prefabList.Add(new ProjectilePrefabInfo(Projectiles.Projectile301Fury, "Prefabs/battle/ProjectTiles/Projectile301Fury/Projectile301Fury"));
		prefabList.Add(new ProjectilePrefabInfo(Projectiles.Projectile302, "Prefabs/battle/ProjectTiles/Projectile302/Projectile302"));

		prefabList.Add(new ProjectilePrefabInfo(Projectiles.Projectile302Fury, "Prefabs/battle/ProjectTiles/Projectile302Fury/Projectile302Fury"));
		prefabList.Add(new ProjectilePrefabInfo(Projectiles.Projectile201Fury, "Prefabs/battle/ProjectTiles/Projectile201Fury/Projectile201Fury"));

		prefabList.Add(new ProjectilePrefabInfo(Projectiles.Projectile4200, "Prefabs/battle/ProjectTiles/Projectile4200/Projectile4200"));

		prefabList.Add(new ProjectilePrefabInfo(Projectiles.Projectile303W1, "Prefabs/battle/ProjectTiles/Projectile303W1/Projectile303W1"));
		prefabList.Add(new ProjectilePrefabInfo(Projectiles.Projectile303W2, "Prefabs/battle/ProjectTiles/Projectile303W2/Projectile303W2"));
		prefabList.Add(new ProjectilePrefabInfo(Projectiles.Projectile303W3, "Prefabs/battle/ProjectTiles/Projectile303W3/Projectile303W3"));
		prefabList.Add(new ProjectilePrefabInfo(Projectiles.Projectile303W4, "Prefabs/battle/ProjectTiles/Projectile303W4/Projectile303W4"));
	}

	public static ProjectileSpawnController getIns() {
		return ins;
	}

	/// Spawn nói chung.
	public Projectile spawn2(Projectiles projectile) {
		// Searches from the newest entry backward and takes the first instance of the same kind
		// whose isAvailable is true; obtain claims it before it is returned.
		for (i = pool.Count - 1; i >= 0; i--) {
			if (pool[i].projectile == projectile && pool[i].isAvailable()) {
				pool[i].obtain();
				return pool[i];
			}
		}

		ProjectilePrefabInfo info = null;

		// Linear lookup of the registration; the first entry with a matching kind wins.
		for (i = 0; i < prefabList.Count; i++) {
			if (prefabList[i].projectile == projectile) {
				info = prefabList[i];
				break;
			}
		}

		if (info != null) {
			var o = info.spawn();
			var projectileComponent = o.GetComponent<Projectile>();
			// The kind is stamped on the new component so that the reuse search above can match it
			// on later requests.
			projectileComponent.projectile = projectile;
			projectileComponent.obtain();
			pool.Add(projectileComponent);
			return projectileComponent;
		}
		return null;
	}

	/// Spawn thông qua tên class.
	public static Projectile spawn1(Projectiles projectile) {
		// Static shortcut for callers without a reference; it depends on ins having been set in
		// Start.
		return getIns().spawn2(projectile);
	}

	public void cleanAllPool() {
		for (int i = 0; i < pool.Count; i++) {
			// Destroys each pooled projectile's GameObject, including ones currently obtained;
			// clearing the list afterwards makes the next spawn2 instantiate afresh.
			Destroy(pool[i].gameObject);
		}
		pool.Clear();
	}

}
