using System.Collections.Generic;
using Sfs2X.Entities.Data;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Keeps the player's runes from the server's rune answers: the attack runes in
/// RuntimeCenterData.myATKRunes and the defence runes in myDefenseRunes, each by its uuid, and
/// hands the summon, finish and remove answers to the home scene. A rune's "uti" is the troop,
/// tower or gate type it is placed on (0 for none).
/// </summary>
public class RuneManager {

	private static RuneManager _instance;

	public static RuneManager instance {
		get {
			if (_instance == null) {
				_instance = new RuneManager();
			}
			return _instance;
		}
	}

	public void requestRuneGet() {
		SmartFoxConnection.send("runeGet", SFSObject.NewInstance());
	}

	public void onExtensionResponse(string cmd, ISFSObject o) {
		if ("runeGet".Equals(cmd)) {
			RuntimeCenterData.myATKRunes = withUUIDs(o.GetSFSObject("atk"));
			RuntimeCenterData.myDefenseRunes = withUUIDs(o.GetSFSObject("def"));
		} else if ("runeSummon".Equals(cmd)) {
			QueueManager.myQueue = o.GetSFSObject("queues");
			if (HomeSceneController.instance != null) {
				HomeSceneController.instance.serverSummonRune(o.GetInt("bi"));
			}
		} else if ("runeFinish".Equals(cmd) || "runeBoost".Equals(cmd)) {
			QueueManager.myQueue = o.GetSFSObject("queues");
			ISFSObject rune = o.GetSFSObject("rune");
			getRunes((RuneClass)rune.GetInt(GameDefine.Rune.R_CLASS_INT)).PutSFSObject(rune.GetUtfString(GameDefine.Rune.R_UUID_STRING), rune);
			if (HomeSceneController.instance != null) {
				HomeSceneController.instance.serverFinishRune(o.GetInt("bi"), rune);
			}
		} else if ("runeRemove".Equals(cmd)) {
			string uuid = o.GetUtfString(GameDefine.Rune.R_UUID_STRING);
			RuntimeCenterData.myATKRunes.RemoveElement(uuid);
			RuntimeCenterData.myDefenseRunes.RemoveElement(uuid);
			if (HomeSceneController.instance != null) {
				HomeSceneController.instance.serverRemoveRune(o.GetInt("bi"), uuid);
			}
		} else if ("runeUnitAdd".Equals(cmd)) {
			placeRunes(o.GetUtfStringArray("uuids"), o.GetInt("uti"), (RuneClass)o.GetInt(GameDefine.Rune.R_CLASS_INT));
		}
	}

	private static ISFSObject withUUIDs(ISFSObject runes) {
		if (runes == null) {
			return SFSObject.NewInstance();
		}
		foreach (string uuid in runes.GetKeys()) {
			runes.GetSFSObject(uuid).PutUtfString(GameDefine.Rune.R_UUID_STRING, uuid);
		}
		return runes;
	}

	public static ISFSObject getRunes(RuneClass runeClass) {
		return runeClass == RuneClass.Attack ? RuntimeCenterData.myATKRunes : RuntimeCenterData.myDefenseRunes;
	}

	/// <summary>
	/// The runes listed go on the unit type; the others that were on it come off.
	/// </summary>
	private static void placeRunes(string[] uuids, int unitType, RuneClass runeClass) {
		ISFSObject runes = getRunes(runeClass);
		foreach (string uuid in runes.GetKeys()) {
			ISFSObject rune = runes.GetSFSObject(uuid);
			if (System.Array.IndexOf(uuids, uuid) >= 0) {
				rune.PutInt("uti", unitType);
			} else if (rune.GetInt("uti") == unitType) {
				rune.PutInt("uti", 0);
			}
		}
	}

	private static bool isActive(ISFSObject rune) {
		return rune.GetLong(GameDefine.Rune.R_EXPIRE_TIME_LONG) > SmartFoxConnection.serverTime;
	}

	/// <summary>
	/// The runes of the class that have not expired: the ones the rune towers hold.
	/// </summary>
	public static int getAvailRunes(RuneClass runeClass) {
		ISFSObject runes = getRunes(runeClass);
		int count = 0;
		foreach (string uuid in runes.GetKeys()) {
			if (isActive(runes.GetSFSObject(uuid))) {
				count++;
			}
		}
		return count;
	}

	/// <summary>
	/// The active runes of the class placed on the unit type, each with its "r_uuid".
	/// </summary>
	public static ISFSArray getRunesByUnit(int unitType, RuneClass runeClass) {
		ISFSObject runes = getRunes(runeClass);
		ISFSArray result = SFSArray.NewInstance();
		foreach (string uuid in runes.GetKeys()) {
			ISFSObject rune = runes.GetSFSObject(uuid);
			if (rune.GetInt("uti") == unitType && isActive(rune)) {
				result.AddSFSObject(rune);
			}
		}
		return result;
	}

	/// <summary>
	/// Lists the active runes of the class under parent, each marked ("Selected") while its uuid is
	/// in chosen; a click puts it in chosen or takes it out.
	/// </summary>
	public static void showRuneChoices(Transform parent, GameObject prefab, List<string> chosen, RuneClass runeClass) {
		ISFSObject runes = getRunes(runeClass);
		foreach (string uuid in runes.GetKeys()) {
			ISFSObject rune = runes.GetSFSObject(uuid);
			if (!isActive(rune)) {
				continue;
			}
			GameObject go = Object.Instantiate(prefab);
			new SetParentJob(go.transform, parent, false, false).exe();
			go.name = uuid;
			go.transform.Find("Rune").GetComponent<Image>().sprite = getRuneSprite(rune);
			GameObject selected = go.transform.Find("Selected").gameObject;
			selected.SetActive(chosen.Contains(uuid));
			go.GetComponent<Button>().onClick.AddListener(() => {
				if (!chosen.Remove(uuid)) {
					chosen.Add(uuid);
				}
				selected.SetActive(chosen.Contains(uuid));
			});
		}
	}

	/// <summary>
	/// The stat bonus of a rune: r_percent on each stat its RUNE_LIST entry names, as
	/// "&lt;stat&gt;_percent".
	/// </summary>
	public static ISFSObject getPercentStatsFromRunes(ISFSObject rune) {
		ISFSObject runeJson = RuntimeCenterData.RUNE_LIST.GetSFSObject(rune.GetInt(GameDefine.Rune.R_TYPE_INT).ToString());
		ISFSObject result = SFSObject.NewInstance();
		foreach (string stat in runeJson.GetUtfStringArray("stats")) {
			result.PutFloat(stat + "_percent", rune.GetFloat(GameDefine.Rune.R_PERCENT_FLOAT));
		}
		return result;
	}

	/// <summary>
	/// The rune atlas sprite of a gem, from its shape and colour: "Diamond-Square-Red".
	/// </summary>
	public static string getGemPath(int gemType) {
		ISFSObject gem = RuntimeCenterData.GEM.GetSFSObject(gemType.ToString());
		return "Diamond-" + gem.GetUtfString("shape") + "-" + gem.GetUtfString("color");
	}

	public static Sprite getRuneSprite(ISFSObject rune) {
		return AtlasController.instance.runeAtlas.getSpriteByName(getRunePath(rune.GetInt(GameDefine.Rune.R_TYPE_INT), rune.GetInt(GameDefine.Rune.R_GEM_INT)));
	}

	/// <summary>
	/// The rune atlas sprite of a rune made from a gem: its shape, colour and the gem's tier,
	/// "Circle-Red-Lv2" for gem 102.
	/// </summary>
	public static string getRunePath(int runeType, int gemType) {
		ISFSObject rune = RuntimeCenterData.RUNE_LIST.GetSFSObject(runeType.ToString());
		return rune.GetUtfString("shape") + "-" + rune.GetUtfString("color") + "-Lv" + gemType % 100;
	}
}
