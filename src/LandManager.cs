/*
 * Static helpers for map lands. They instantiate land GameObjects from prefabs, map numeric type
 * codes to names, and answer queries over RuntimeCenterData.lands, BLACKFORTRESS, UNLOCK_CLOUD and
 * PUZZLE_LIST. A land ID carries its region as landID / 10, so land 123 is in region 12. Black
 * fortress entries are keyed by the land ID as a string and may carry "unlock_land_type"; several
 * methods search them for the entry that unlocks a given type. Nothing is cached: each call reads
 * the shared runtime data as it is at that moment.
 */
using System;
using System.Collections.Generic;
using Sfs2X.Entities.Data;
using TopDownControl;
using UnityEngine;

public class LandManager{
    public static GameObject InstantiateLandCampaign(int campaignType 
                        ,Transform parent = null){
        string path = string.Empty;
        path = "Prefabs/CampaignMap/Land/Land";
        GameObject go = ResourceManager.createGameObject(path);
        string spriteName = string.Empty;

        // Codes 0 to 6 each choose a sprite name; any other value leaves spriteName empty, and
        // that empty name is still passed to getSpriteByName.
        switch (campaignType) {
            case 5:
                spriteName = "Barrack";
                break;

            case 3:
                spriteName = "Armory";
                break;

            case 6:
                spriteName = "BlackFortress";
                break;

            case 0:
                spriteName = "Capital";
                break;

            case 1:
                spriteName = "Mercenary";
                break;

            case 2:
                spriteName = "Shrine";
                break;

            case 4:
                spriteName = "Village";
                break;
        }

        // Requires the prefab to have a child named "Image" that carries a SpriteRenderer.
        go.transform.Find("Image").
            GetComponent<SpriteRenderer>().sprite = AtlasController.instance.terrainAtlas.getSpriteByName(spriteName);
        new SetParentJob(go.transform, parent).exe();
        return go;
    }

    public static GameObject InstantiateLand(ISFSObject o
                        , GameObject prefab, Transform parent = null){
        // Clones the given prefab; the server data is then handed to the Land component on the
        // clone's root.
        GameObject go = UnityEngine.Object.Instantiate(prefab);
        new SetParentJob(go.transform, parent).exe();

        if (go != null)
            go.GetComponent<Land>().setSFSOject(o);

        else{
            Debug.Log("Cannot InstantiateBuilding with data: " + o.ToJson());
        }
        return go;
    }

    /// <summary>
    /// Returns the "unlock_land_type" of the black fortress for landID, or -1 when there is no
    /// entry or the entry has no unlock type.
    /// </summary>
    public static int getLandTypeUnlockedFromBlackFortress(int landID){
        if (RuntimeCenterData.BLACKFORTRESS.ContainsKey(landID.ToString())){
            ISFSObject blackFortress = RuntimeCenterData.BLACKFORTRESS.GetSFSObject(landID.ToString());
            
            if (blackFortress.ContainsKey("unlock_land_type"))
                return blackFortress.GetInt("unlock_land_type");
        }
        return -1;
    }

    /// <summary>
    /// These codes are not the campaign codes used above: 3 is BlackFortress here but Armory in
    /// InstantiateLandCampaign. Unknown codes return an empty string.
    /// </summary>
    public static string getLandTypeName(int type){
        switch (type) {
            case 0:
                return "Village";

            case 1:
                return "NPCLand";

            case 2:
                return "EnermyBase";

            case 3:
                return "BlackFortress";

            case 5:
                return "Invasion";
			
            case 4:
                return "DarkPortal";
			
            case 9:
                return "Pyramid";

            case 7:
                return "Ruins";

            case 6:
                return "SkyPiratePortal";

            case 8:
                return "TrainingCamp";

            default:
                return string.Empty;
        }
    }

    /// <summary>
    /// Localized names exist only for types 4 to 9 except type 3's set; 9 returns the fixed
    /// "Pyramid" for every language, and other codes return an empty string.
    /// </summary>
    public static string getLandName(int type){
        switch (type) {
            case 5:
                return new Land510Language().getText();
            case 4:
                return new Land810Language().getText();
			case 9:
				return "Pyramid";
            case 7:
                return new Land710Language().getText();

            case 6:
                return new Land430Language().getText();

            case 8:
                return new Land120Language().getText();

            default:
                return string.Empty;
        }
    }

    public static ISFSObject getUnlockLands(int regionID){
        ISFSObject lands = SFSObject.NewInstance();
        // Works on an object rebuilt from the JSON of lands, so the objects returned are separate
        // from those in RuntimeCenterData.lands.
        ISFSObject temp = SFSObject.NewFromJsonData(RuntimeCenterData.lands.ToJson());
        string[] keys = temp.GetKeys();

        foreach (string key in keys){
            // Each key must parse as an integer, otherwise int.Parse throws a FormatException.
            int landID = int.Parse(key);

            // Integer division: key "123" gives 12, so it is kept only when regionID is 12.
            if (regionID != landID / 10)
                continue;

            lands.PutSFSObject(key, temp.GetSFSObject(key));
        }
        return lands;
    }

    public static int getMyLandTotal(){
        int total = 0;

        // With no land data loaded the count is 0.
        if (RuntimeCenterData.lands == null)
            return 0;

        string[] keys = RuntimeCenterData.lands.GetKeys();

        foreach (string key in keys){
            ISFSObject lands1 = RuntimeCenterData.lands.GetSFSObject(key);
            int landType = lands1.GetInt("type");

            // Only type 0 is counted, which getLandTypeName calls "Village".
            if (landType == 0)
                total++;
        }
        return total;
    }

    public static int getTakenLandTotal(){
        int total = 0;

        if (RuntimeCenterData.lands == null)
            return total;
      
        string[] keys = RuntimeCenterData.lands.GetKeys();

        foreach (string key in keys){
            ISFSObject lands1 = RuntimeCenterData.lands.GetSFSObject(key);
            int landType = lands1.GetInt("type");

            // Counts types 1 and 2 together, which getLandTypeName names NPCLand and EnermyBase.
            if (landType == 2 || landType == 1)
                total++;
        }
        return total;
    }

    public static List<int> getUnlockRegions(){
        List<int> regions = new List<int>();
        // Needs RuntimeCenterData.lands to be non-null; unlike the counting methods there is no
        // null check.
        string[] keys = RuntimeCenterData.lands.GetKeys();

        foreach (string key in keys){
            ISFSObject lands1 = RuntimeCenterData.lands.GetSFSObject(key);
            // The region comes from the L_ID_INT field rather than the key, and regions are listed
            // once each, in the order first seen.
            int landID = lands1.GetInt(GameDefine.Land.L_ID_INT);
            int regionID = landID / 10;

            if (!regions.Contains(regionID))
                regions.Add(regionID);
        }
        return regions;
    }

    /// <summary>
    /// Returns landID when its own fortress already unlocks landType. Otherwise it returns the
    /// first fortress that does, or -1 when none does. It also returns -1 when landID has no
    /// fortress entry at all.
    /// </summary>
    public static int confirmTutorial4Land(int landID, int landType){
        //Check if blackfortress exist
        if (!RuntimeCenterData.BLACKFORTRESS.ContainsKey(landID.ToString())){
            return -1;
        }

        ISFSObject o1 = RuntimeCenterData.BLACKFORTRESS.GetSFSObject(landID.ToString());

        //Remain type
        if (o1.ContainsKey("unlock_land_type")){
            int remainType = o1.GetInt("unlock_land_type");
            
            if (remainType == landType)
                //Remain type => remain landID
                return landID;
            else{
                //new type is not same as remain type
                return getEventLandIDByLandType(landType);
            }
        } else{ //unset yet
            //Get unset landID suit landType
            return getEventLandIDByLandType(landType);
        }
    }

    /// <summary>
    /// The first black fortress that unlocks landType, or -1; entries with no unlock type are skipped.
    /// </summary>
    private static int getEventLandIDByLandType(int landType){
        // "First" follows the order GetKeys returns, so with two fortresses unlocking the same
        // type the result depends on that order.
        foreach (string key in RuntimeCenterData.BLACKFORTRESS.GetKeys()){
            ISFSObject o = RuntimeCenterData.BLACKFORTRESS.GetSFSObject(key);
            int landId = int.Parse(key);
            if (!o.ContainsKey("unlock_land_type"))
                continue;

            int landType1 = o.GetInt("unlock_land_type");

            if (landType1 == landType)
                return landId;
        }
        return -1;
    }

    /// <summary>
    /// True only when landID's fortress unlocks type 8 and no other type-8 fortress has a smaller
    /// ID. Example: with fortresses 30 and 45 both of type 8, land 45 gives lowestID 30 and returns
    /// false, while land 30 returns true.
    /// </summary>
    public static bool isThe1stTrainingGround(int landID){
        if (!RuntimeCenterData.BLACKFORTRESS.ContainsKey(landID.ToString()))
            return false;

        string[] keys = RuntimeCenterData.BLACKFORTRESS.GetKeys();

        // Starts at landID, so only smaller or equal IDs can replace it.
        int lowestID = landID;

        foreach (string key in keys){
            ISFSObject o4Blackfortress = RuntimeCenterData.BLACKFORTRESS.GetSFSObject(key);
            
            if (!o4Blackfortress.ContainsKey("unlock_land_type"))
                continue;

            int idCheck = int.Parse(key);
            int landType = o4Blackfortress.GetInt("unlock_land_type");

            if (landType == 8 && idCheck <= lowestID)
                lowestID = idCheck;
        }
        if (landID == lowestID && getLandTypeUnlockedFromBlackFortress(landID) == 8)
            return true;
        return false;
    }

    /// <summary>
    /// Reads the user's "lv" and uses it as the key into UNLOCK_CLOUD.
    /// </summary>
    public static int getUnlockCloudPriceByIndex(int index){
        int levelUser = UserController.getUserLevel(SmartFoxConnection.getMe()).GetInt("lv");
        int unlockPrice = RuntimeCenterData.UNLOCK_CLOUD.GetSFSObject(levelUser.ToString()).GetInt("unlock_price");
        // Integer division happens before the multiplication: unlock_price 25 with index 3 gives
        // 12 * 3 = 36, not 37.
        return (unlockPrice / 2) * index;
    }

    public static bool haveBlackFortress(int landId){
        string[] keys = RuntimeCenterData.lands.GetKeys();

        foreach (string key in keys) {
            ISFSObject lands = RuntimeCenterData.lands.GetSFSObject(key);

            // Matches on the L_ID_INT field and type 3, not on the dictionary key.
            if (lands.GetInt("type") == 3 && lands.GetInt(GameDefine.Land.L_ID_INT) == landId) {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Looks only at the land stored under key "120". Returns true as soon as any stage in
    /// PUZZLE_LIST has a puzzle ID whose last digit is not zero.
    /// </summary>
    public static bool isFightTrainingCamp(){
        // check to show the first training camp only
        ISFSObject training = RuntimeCenterData.lands.GetSFSObject("120");

        if (training == null)
            return false;
                
        ISFSObject PUZZLE_LIST = RuntimeCenterData.PUZZLE_LIST;

        foreach (string key in PUZZLE_LIST.GetKeys()) {
            // PUZZLE_LIST keys must be integers for int.Parse to succeed.
            int stage = int.Parse(key);
            int pass = getChallengePass(GetCurrentPuzzleId(stage, training));

            if (pass > 0) {
                // show own training camp
                return true;
            }
        }
        return false;
    }
                
    /// <summary>
    /// The pass count is the last decimal digit of the puzzle ID: 1234 gives 4, and 1230 gives 0.
    /// </summary>
    private static int getChallengePass(int puzzleID) {
        return puzzleID % 10;
    }

    /// <summary>
    /// Returns 0 when the land is not type 8 or when its "stageo" map has no entry for the stage;
    /// otherwise it returns the puzzle ID stored for that stage.
    /// </summary>
    private static int GetCurrentPuzzleId(int stageIndex, ISFSObject o){
        if (o.GetInt("type") != 8)
            return 0;

        ISFSObject Training = o.GetSFSObject("stageo");

        if (!Training.ContainsKey(stageIndex.ToString()))
            return 0;
        return Training.GetInt(stageIndex.ToString());
    }
}
