/*
 * Static helpers that open the game's dialogs. Each one asks OverlayCanvasController.setPos4Dialog
 * to show a prefab by its Resources path. Where the dialog needs input, the helper then takes the
 * matching component from the controller's go_Dialog and passes it the building, land, id,
 * GameObject or server object it was given. The helpers that configure a dialog read go_Dialog
 * straight after setPos4Dialog returns, so they depend on go_Dialog pointing at the dialog that
 * call just opened. Helpers with nothing to pass stop after opening the prefab.
 */
using UnityEngine;
using UnityEngine.UI;
using Sfs2X.Entities.Data;

public class ShowDialogController : MonoBehaviour {

	//Setting Dialog
	public static void showLanguage(){
		OverlayCanvasController.setPos4Dialog ("Prefabs/Dialogs/SettingDialog/LanguagePanel");
	}

	//Army Dialog
	public static void showChooseTroopDialog(BuildingV2 b){
		OverlayCanvasController.setPos4Dialog ("Prefabs/Dialogs/TroopDialog/ChooseTroop/ChooseTroopDialog");
		TroopDialog troop = OverlayCanvasController.getIns ().go_Dialog.GetComponent<TroopDialog>();
		// Only the building's id and level reach the dialog, not the BuildingV2 object itself.
		troop.setData (b.id, b.level);
	}

    /// <summary>
    /// Opens the same ChooseTroop prefab and passes the same id and level as showChooseTroopDialog,
    /// so the two helpers behave identically.
    /// </summary>
    public static void showDefCamChooseUnitDialog(BuildingV2 b)
    {
        OverlayCanvasController.setPos4Dialog("Prefabs/Dialogs/TroopDialog/ChooseTroop/ChooseTroopDialog");
        TroopDialog troop = OverlayCanvasController.getIns().go_Dialog.GetComponent<TroopDialog>();
        troop.setData(b.id, b.level);
    }

	//Academy Dialog
	public static AcademyDialog showAcademyResearchDialog(BuildingV2 b){
		OverlayCanvasController.setPos4Dialog ("Prefabs/Dialogs/AcademyDialog/AcademyPanel");
		AcademyDialog academyDialog = OverlayCanvasController.getIns ().go_Dialog.GetComponent<AcademyDialog>();
		academyDialog.b = b;
		academyDialog.setData (false, true, 0);
		return academyDialog;
	}

    /// <summary>
    /// Overload for opening on a given entry: the first setData argument becomes true, and the
    /// caller's blnUnit and itemId replace the defaults true and 0 used above.
    /// </summary>
    public static AcademyDialog showAcademyResearchDialog(BuildingV2 b, bool blnUnit, int itemId)
    {
        OverlayCanvasController.setPos4Dialog("Prefabs/Dialogs/AcademyDialog/AcademyPanel");
        AcademyDialog academyDialog = OverlayCanvasController.getIns().go_Dialog.GetComponent<AcademyDialog>();
        academyDialog.b = b;
        academyDialog.setData(true, blnUnit, itemId);
        return academyDialog;
    }

	//Elite Temple Dialog
	public static void showEliteResearchDialog(BuildingV2 b){
		OverlayCanvasController.setPos4Dialog ("Prefabs/Dialogs/EliteTempleDialog/EliteTemplePanel");
		EliteTempleDialog eliteTempleDialog = OverlayCanvasController.getIns ().go_Dialog.GetComponent<EliteTempleDialog>();
		eliteTempleDialog.b = b;
		eliteTempleDialog.setData ();
	}

	//Forge Equipment Dialog
	public static ForgeDialog showForgeEquipmentDialog(BuildingV2 b){
		OverlayCanvasController.setPos4Dialog ("Prefabs/Dialogs/ForgeDialog/ForgePanel");
		ForgeDialog forgeDialog = OverlayCanvasController.getIns ().go_Dialog.GetComponent<ForgeDialog>();
		forgeDialog.b = b;
		forgeDialog.setData ();
		return forgeDialog;
	}

	//Defence Camp Dialog
	public static void showChooseTowerDialog(BuildingV2 b){
		OverlayCanvasController.setPos4Dialog ("Prefabs/Dialogs/TowerDialog/TowerPanel");
		TowerDialog towerDialog = OverlayCanvasController.getIns ().go_Dialog.GetComponent<TowerDialog>();
		towerDialog.setData (b.id);
	}

	public static void showWallChooseGateDialog(BuildingV2 b){
		OverlayCanvasController.setPos4Dialog ("Prefabs/Dialogs/GateDialog/GatePanel");
		GateDialog gateDialog = OverlayCanvasController.getIns ().go_Dialog.GetComponent<GateDialog>();
		gateDialog.setData (b.id);
	}

	//Hero Dialog
	public static void showChooseHeroDialog(BuildingV2 b){
		OverlayCanvasController.setPos4Dialog ("Prefabs/Dialogs/HeroAltarDialog/HeroAltarDialog");
		HeroAltarDialog heroAltarDialog = OverlayCanvasController.getIns ().go_Dialog.GetComponent<HeroAltarDialog>();
		heroAltarDialog.setData (b.id);
	}

    //Shop Dialog
    public static void showShopDialog()
    {
        OverlayCanvasController.setPos4Dialog("Prefabs/Dialogs/ShopDialog/ShopPanel");
    }

	//World Map Dialog
	public static void showBlackPortalDialog(LandV2 land){
		OverlayCanvasController.setPos4Dialog ("Prefabs/Dialogs/WorldMapDialog/DarkPortalsDialog/DarkPortalsPanel");
		BlackPortalDialog portalDialog = OverlayCanvasController.getIns ().go_Dialog.GetComponent<BlackPortalDialog>();
		portalDialog.setData (land);
	}

	public static void showExpeditionDialog(LandV2 land){
		OverlayCanvasController.setPos4Dialog ("Prefabs/Dialogs/WorldMapDialog/ExpeditionDialog/ExpeditionPanel");
		ExpeditionDialog expDialog = OverlayCanvasController.getIns ().go_Dialog.GetComponent<ExpeditionDialog>();
		expDialog.setData (land);
	}

	public static void showTrainingCampDialog(LandV2 land){
		OverlayCanvasController.setPos4Dialog ("Prefabs/Dialogs/WorldMapDialog/TrainingDialog/TrainingCampPanel");
		TrainingCampDialog trainingDialog = OverlayCanvasController.getIns ().go_Dialog.GetComponent<TrainingCampDialog>();
		trainingDialog.setData (land);
	}

	public static void showRuinsDialog(LandV2 land){
		OverlayCanvasController.setPos4Dialog ("Prefabs/Dialogs/WorldMapDialog/RuinDialog/RuinsPanel");
		RuinsDialog ruinsDialog = OverlayCanvasController.getIns ().go_Dialog.GetComponent<RuinsDialog>();
		ruinsDialog.setData (land);
	}

	public static void showInvasionDialog(LandV2 land){
		OverlayCanvasController.setPos4Dialog ("Prefabs/Dialogs/WorldMapDialog/InvasionDialog/InvasionPanel");
		InvasionDialog invasionDialog = OverlayCanvasController.getIns ().go_Dialog.GetComponent<InvasionDialog>();
		invasionDialog.setData (land);
	}

    public static void showPyramidDialog(LandV2 land)
    {
        OverlayCanvasController.setPos4Dialog("Prefabs/Dialogs/WorldMapDialog/PyramidDialog/PyramidPanel");
    }

    //Campaign Dialog
    public static void showCampaignStartDialog(int campaignId)
    {
        OverlayCanvasController.setPos4Dialog("Prefabs/Dialogs/CampaignDialog/StartCampaign");
        CampaignStartDialog campDialog = OverlayCanvasController.getIns().go_Dialog.GetComponent<CampaignStartDialog>();
        campDialog.setData(campaignId);
    }

    /// <summary>
    /// Both reward helpers pass the caller's GameObject to setShip rather than an id.
    /// </summary>
    public static void showCampaignRewardDialog(GameObject go)
    {
        OverlayCanvasController.setPos4Dialog("Prefabs/Dialogs/CampaignDialog/CampaignRewardPanel");
        CampaignRewardDialog campDialog = OverlayCanvasController.getIns().go_Dialog.GetComponent<CampaignRewardDialog>();
        campDialog.setShip(go);
    }

    public static void showClanWarRewardDialog(GameObject go)
    {
        OverlayCanvasController.setPos4Dialog("Prefabs/Dialogs/ClanWarDialog/ClanWarRewardPanel");
        ClanWarRewardDialog campDialog = OverlayCanvasController.getIns().go_Dialog.GetComponent<ClanWarRewardDialog>();
        campDialog.setShip(go);
    }

	//Buy Mana Dialog
	public static void showBuyManaDialog(){
		OverlayCanvasController.setPos4Dialog ("Prefabs/Dialogs/BattleDialog/BuyMana/BuyManaPanel");
	}

    //Enemy ATK log
    public static void showErrorEnemyATK(ISFSObject o)
    {
        // The raw ISFSObject is passed to EnemyATK.setData as received; this helper reads nothing
        // from it.
        OverlayCanvasController.setPos4Dialog("Prefabs/Dialogs/EnemyATK/EnemyATK");
        EnemyATK d = OverlayCanvasController.getIns().go_Dialog.GetComponent<EnemyATK>();
        d.setData(o);
    }

    //Start Clan War dialog
    public static void showStartClanWarDialog()
    {
        OverlayCanvasController.setPos4Dialog("Prefabs/Dialogs/ClanWarDialog/StartClanWar/StartClanWarDialog");
        StartClanWarDialog stDialog = OverlayCanvasController.getIns().go_Dialog.GetComponent<StartClanWarDialog>();
    }

    public static void showNewsDialog()
    {
        OverlayCanvasController.setPos4Dialog("Prefabs/Dialogs/NewsDialog/NewsPanel");
        NewsDialog newsDia = OverlayCanvasController.getIns().go_Dialog.GetComponent<NewsDialog>();
    }
}
