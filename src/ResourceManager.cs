/*
 * Central store of prefab and sprite paths for Unity's Resources.Load, with small helpers that
 * load and instantiate them. Paths are relative to a Resources folder and have no file extension.
 * They are grouped into dialog panels, unit prefabs and folder prefixes that callers add names to.
 * createUnit builds its path from a unit id and side, and passes it to createGameObject, which
 * returns null when nothing is found at the path.
 */
using System;
using UnityEngine;

public class ResourceManager
{
	public static class Prefabs
	{
		/// <summary>
		/// Full paths to dialog prefabs, each of the form Prefabs/Dialogs/&lt;dialog
		/// folder&gt;/&lt;prefab name&gt;.
		/// </summary>
		public static class Dialogs
		{
			public const string D_ELITE_TEMPLE = "Prefabs/Dialogs/EliteTempleDialog/EliteTemplePanel";

			public const string D_ACADEMY = "Prefabs/Dialogs/AcademyDialog/AcademyPanel";

			public const string D_ACHIEVEMENT = "Prefabs/Dialogs/AchievementsDialog/AchievementsPanel";

			public const string D_ACTIVITY = "Prefabs/Dialogs/ActivityDialog/ActivityPanel";

			/// <summary>
			/// The three scout panels share the BattleDialog/ScoutDialog folder and differ only in
			/// prefab name.
			/// </summary>
			public const string D_SCOUTWORLDMAP = "Prefabs/Dialogs/BattleDialog/ScoutDialog/ScoutWorldMapPanel";

			public const string D_SCOUTEVENT = "Prefabs/Dialogs/BattleDialog/ScoutDialog/ScoutEventPanel";

			public const string D_SCOUTPVP = "Prefabs/Dialogs/BattleDialog/ScoutDialog/ScoutPVPPanel";

			/// <summary>
			/// The run-battle and use-skill panels both live under BattleDialog/FightingDialog.
			/// </summary>
			public const string D_RUNBATTLE = "Prefabs/Dialogs/BattleDialog/FightingDialog/RunBattlePanel";

			public const string D_USESKILL = "Prefabs/Dialogs/BattleDialog/FightingDialog/UseSkillPanel";

			public const string D_SKULLCHEST = "Prefabs/Dialogs/BattleDialog/SkullChestDialog/SkullChestPanel";

			public const string D_BUILDINGUPGRADE = "Prefabs/Dialogs/BuildingUpgradeDialog/BuildingUpgradePanel";

			public const string D_CHAT = "Prefabs/Dialogs/ChatDialog/ChatPanel";

			public const string D_CLAN = "Prefabs/Dialogs/ClanDialog/ClanPanel";

			public const string D_ENDGAME = "Prefabs/Dialogs/EndGameDialog/EndGamePanel";

			public const string D_FORGE = "Prefabs/Dialogs/ForgeDialog/ForgePanel";

			public const string D_GATE = "Prefabs/Dialogs/GateDialog/GatePanel";

			public const string D_MAIL = "Prefabs/Dialogs/MailDialog/MailPanel";

			public const string D_PAYMENT = "Prefabs/Dialogs/PaymentDialog/PaymentPanel";

			public const string D_QUEST = "Prefabs/Dialogs/QuestDialog/QuestPanel";

			/// <summary>
			/// Both rune panels sit in the ReclaimRuneDialog folder, although this one is the
			/// deploy panel.
			/// </summary>
			public const string D_RUNEDEPLOY = "Prefabs/Dialogs/ReclaimRuneDialog/DeployRunePanel";

			public const string D_RUNEINFO = "Prefabs/Dialogs/ReclaimRuneDialog/RuneInfoPanel";

			public const string D_SETTING = "Prefabs/Dialogs/SettingDialog/SettingPanel";

			public const string D_SHOP = "Prefabs/Dialogs/ShopDialog/ShopPanel";

			public const string D_TOPPLAYER = "Prefabs/Dialogs/TopPlayerDialog/TopPlayerPanel";

			public const string D_TOWER = "Prefabs/Dialogs/TowerDialog/TowerPanel";

			/// <summary>
			/// Points to a ChooseTroopDialog prefab inside TroopDialog/ChooseTroop, not to a Panel.
			/// </summary>
			public const string D_TROOP = "Prefabs/Dialogs/TroopDialog/ChooseTroop/ChooseTroopDialog";

			/// <summary>
			/// A single list item prefab rather than a whole dialog, stored under
			/// TroopDialog/TroopInfoItem.
			/// </summary>
			public const string D_RUNE_ITEM = "Prefabs/Dialogs/TroopDialog/TroopInfoItem/RuneItem";

			public const string D_HEROALTAR = "Prefabs/Dialogs/HeroAltarDialog/HeroAltarDialog";

			/// <summary>
			/// Shares the BuildingInstantDialog folder with D_GETMOREDIAMOND and D_BUYMISSINGFOOD.
			/// </summary>
			public const string D_INSTANTUPGRADE = "Prefabs/Dialogs/BuildingInstantDialog/InstantUpgradePanel";

			public const string D_GETMOREDIAMOND = "Prefabs/Dialogs/BuildingInstantDialog/GetMoreDiamondPanel";

			/// <summary>
			/// Holds the same path as D_CLANWARSTART, so either constant loads the same prefab.
			/// </summary>
			public const string D_STARTCLANWAR = "Prefabs/Dialogs/ClanWarDialog/StartClanWar/StartClanWarDialog";

			public const string D_LANGUAGE = "Prefabs/Dialogs/SettingDialog/LanguagePanel";

			/// <summary>
			/// The six world-map dialogs, from here to D_RUINS, share the WorldMapDialog folder and
			/// each has its own subfolder.
			/// </summary>
			public const string D_DARKPORTAL = "Prefabs/Dialogs/WorldMapDialog/DarkPortalsDialog/DarkPortalsPanel";

			public const string D_EXPEDITION = "Prefabs/Dialogs/WorldMapDialog/ExpeditionDialog/ExpeditionPanel";

			public const string D_INVASION = "Prefabs/Dialogs/WorldMapDialog/InvasionDialog/InvasionPanel";

			public const string D_PYRAMID = "Prefabs/Dialogs/WorldMapDialog/PyramidDialog/PyramidPanel";

			public const string D_TRAININGCAMP = "Prefabs/Dialogs/WorldMapDialog/TrainingDialog/TrainingCampPanel";

			public const string D_RUINS = "Prefabs/Dialogs/WorldMapDialog/RuinDialog/RuinsPanel";

			/// <summary>
			/// Campaign start and reward panels are both under CampaignDialog.
			/// </summary>
			public const string D_CAMPAIGNSTART = "Prefabs/Dialogs/CampaignDialog/StartCampaign";

			public const string D_CAMPAIGN_REWARD = "Prefabs/Dialogs/CampaignDialog/CampaignRewardPanel";

			public const string D_CLANWAR_REWARD = "Prefabs/Dialogs/ClanWarDialog/ClanWarRewardPanel";

			public const string D_BUYMANA = "Prefabs/Dialogs/BattleDialog/BuyMana/BuyManaPanel";

			public const string D_ENEMYATK = "Prefabs/Dialogs/EnemyATK/EnemyATK";

			public const string D_BUYMISSINGFOOD = "Prefabs/Dialogs/BuildingInstantDialog/BuyFoodDialog";

			/// <summary>
			/// Same string as D_STARTCLANWAR.
			/// </summary>
			public const string D_CLANWARSTART = "Prefabs/Dialogs/ClanWarDialog/StartClanWar/StartClanWarDialog";

			public const string D_NEWS = "Prefabs/Dialogs/NewsDialog/NewsPanel";
		}

		/// <summary>
		/// Unit prefab paths follow the pattern
		/// Prefabs/Creep/&lt;id&gt;/&lt;Blue|Red&gt;&lt;id&gt;, the same pattern createUnit builds
		/// at run time, so these constants and createUnit resolve to the same assets.
		/// </summary>
		public static class Units
		{
			/// <summary>
			/// Blue is the prefab createUnit picks when isLeft is true, and Red when it is false.
			/// </summary>
			public const string Blue1100 = "Prefabs/Creep/1100/Blue1100";

			public const string Red1100 = "Prefabs/Creep/1100/Red1100";

			public const string Blue1150 = "Prefabs/Creep/1150/Blue1150";

			public const string Red1150 = "Prefabs/Creep/1150/Red1150";

			public const string Blue1200 = "Prefabs/Creep/1200/Blue1200";

			public const string Red1200 = "Prefabs/Creep/1200/Red1200";

			public const string Blue1250 = "Prefabs/Creep/1250/Blue1250";

			public const string Red1250 = "Prefabs/Creep/1250/Red1250";

			public const string Blue1300 = "Prefabs/Creep/1300/Blue1300";

			public const string Red1300 = "Prefabs/Creep/1300/Red1300";

			public const string Blue1350 = "Prefabs/Creep/1350/Blue1350";

			public const string Red1350 = "Prefabs/Creep/1350/Red1350";

			public const string Blue1400 = "Prefabs/Creep/1400/Blue1400";

			public const string Red1400 = "Prefabs/Creep/1400/Red1400";

			public const string Blue1450 = "Prefabs/Creep/1450/Blue1450";

			public const string Red1450 = "Prefabs/Creep/1450/Red1450";

			/// <summary>
			/// Only a Red constant is listed for 1500, as for 1699, 2500, 2600 and 4600.
			/// </summary>
			public const string Red1500 = "Prefabs/Creep/1500/Red1500";

			/// <summary>
			/// Both sides are listed for 1600, unlike 1500.
			/// </summary>
			public const string Blue1600 = "Prefabs/Creep/1600/Blue1600";

			public const string Red1600 = "Prefabs/Creep/1600/Red1600";

			public const string Red1699 = "Prefabs/Creep/1699/Red1699";

			public const string Blue2100 = "Prefabs/Creep/2100/Blue2100";

			public const string Red2100 = "Prefabs/Creep/2100/Red2100";

			public const string Blue2150 = "Prefabs/Creep/2150/Blue2150";

			public const string Red2150 = "Prefabs/Creep/2150/Red2150";

			public const string Blue2200 = "Prefabs/Creep/2200/Blue2200";

			public const string Red2200 = "Prefabs/Creep/2200/Red2200";

			public const string Blue2250 = "Prefabs/Creep/2250/Blue2250";

			public const string Red2250 = "Prefabs/Creep/2250/Red2250";

			public const string Blue2300 = "Prefabs/Creep/2300/Blue2300";

			public const string Red2300 = "Prefabs/Creep/2300/Red2300";

			public const string Blue2350 = "Prefabs/Creep/2350/Blue2350";

			public const string Red2350 = "Prefabs/Creep/2350/Red2350";

			public const string Blue2400 = "Prefabs/Creep/2400/Blue2400";

			public const string Red2400 = "Prefabs/Creep/2400/Red2400";

			public const string Blue2450 = "Prefabs/Creep/2450/Blue2450";

			public const string Red2450 = "Prefabs/Creep/2450/Red2450";

			public const string Red2500 = "Prefabs/Creep/2500/Red2500";

			public const string Red2600 = "Prefabs/Creep/2600/Red2600";

			public const string Blue3100 = "Prefabs/Creep/3100/Blue3100";

			public const string Red3100 = "Prefabs/Creep/3100/Red3100";

			public const string Blue3150 = "Prefabs/Creep/3150/Blue3150";

			public const string Red3150 = "Prefabs/Creep/3150/Red3150";

			public const string Blue3200 = "Prefabs/Creep/3200/Blue3200";

			public const string Red3200 = "Prefabs/Creep/3200/Red3200";

			public const string Blue3250 = "Prefabs/Creep/3250/Blue3250";

			public const string Red3250 = "Prefabs/Creep/3250/Red3250";

			public const string Blue3300 = "Prefabs/Creep/3300/Blue3300";

			public const string Red3300 = "Prefabs/Creep/3300/Red3300";

			public const string Blue3350 = "Prefabs/Creep/3350/Blue3350";

			public const string Red3350 = "Prefabs/Creep/3350/Red3350";

			public const string Blue3400 = "Prefabs/Creep/3400/Blue3400";

			public const string Red3400 = "Prefabs/Creep/3400/Red3400";

			public const string Blue3450 = "Prefabs/Creep/3450/Blue3450";

			public const string Red3450 = "Prefabs/Creep/3450/Red3450";

			/// <summary>
			/// 3600 is listed for both sides, while 2600 and 4600 have only a Red entry.
			/// </summary>
			public const string Blue3600 = "Prefabs/Creep/3600/Blue3600";

			public const string Red3600 = "Prefabs/Creep/3600/Red3600";

			public const string Blue4100 = "Prefabs/Creep/4100/Blue4100";

			public const string Red4100 = "Prefabs/Creep/4100/Red4100";

			public const string Blue4150 = "Prefabs/Creep/4150/Blue4150";

			public const string Red4150 = "Prefabs/Creep/4150/Red4150";

			public const string Blue4200 = "Prefabs/Creep/4200/Blue4200";

			public const string Red4200 = "Prefabs/Creep/4200/Red4200";

			public const string Blue4250 = "Prefabs/Creep/4250/Blue4250";

			public const string Red4250 = "Prefabs/Creep/4250/Red4250";

			public const string Blue4300 = "Prefabs/Creep/4300/Blue4300";

			public const string Red4300 = "Prefabs/Creep/4300/Red4300";

			public const string Blue4350 = "Prefabs/Creep/4350/Blue4350";

			public const string Red4350 = "Prefabs/Creep/4350/Red4350";

			public const string Blue4400 = "Prefabs/Creep/4400/Blue4400";

			public const string Red4400 = "Prefabs/Creep/4400/Red4400";

			public const string Blue4450 = "Prefabs/Creep/4450/Blue4450";

			public const string Red4450 = "Prefabs/Creep/4450/Red4450";

			public const string Red4600 = "Prefabs/Creep/4600/Red4600";
		}

		/// <summary>
		/// A complete prefab path, unlike the prefixes below, which end in a slash so a name can be
		/// added.
		/// </summary>
		public const string P_BUILDING_MENU = "Prefabs/Buildings/BuildingMenu/BuildingMenu";

		/// <summary>
		/// Same prefix that createUnit puts in front of the unit id.
		/// </summary>
		public const string P_CREEP = "Prefabs/Creep/";

		public const string P_CAMPAIGNMAP = "Prefabs/CampaignMap/";

		public const string P_WORLDMAP_LAND = "Prefabs/WorldMap/Land/";

		public const string P_BUILDING = "Prefabs/Buildings/";

		public const string P_WORLDMAP_EFFECT = "Prefabs/WorldMap/Effect/";
	}

	/// <summary>
	/// Declared on ResourceManager itself, outside Prefabs, so it is reached as
	/// ResourceManager.P_HERO.
	/// </summary>
	public const string P_HERO = "Prefabs/Hero/";

	public const string P_UI_CLAN = "UI_Clan/";

	public static GameObject createUnit(int id, bool isLeft, Transform parent = null)
	{
		// For id 1100 and isLeft false this builds "Prefabs/Creep/1100/Red1100"; with isLeft true
		// it builds "Prefabs/Creep/1100/Blue1100".
		string prefabPath = "Prefabs/Creep/" + id + "/" + ((!isLeft) ? "Red" : "Blue") + id;
		// Loaded without a parent and reparented by SetParentJob. If no prefab exists at the path,
		// createGameObject returns null and reading transform on the next line throws a
		// NullReferenceException.
		GameObject gameObject = createGameObject(prefabPath);
		new SetParentJob(gameObject.transform, parent, false, false).exe();
		return gameObject;
	}

	public static GameObject createGameObject(string prefabPath, Transform parent = null)
	{
		// Resources.Load returns null when nothing at the path matches GameObject, and the method
		// then returns null instead of instantiating.
		GameObject gameObject = Resources.Load<GameObject>(prefabPath);
		if (gameObject == null)
		{
			return null;
		}
		// With parent null, the copy is placed at the scene root.
		return UnityEngine.Object.Instantiate(gameObject, parent);
	}

	public static Sprite loadSprite(string spritePath)
	{
		// Returns null when no Sprite exists at the path.
		return Resources.Load<Sprite>(spritePath);
	}
}
