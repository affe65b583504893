/*
 * Shows a popup beside a selected campaign or clan-war land that lists its defending units,
 * heroes, gates and towers, and starts a scout battle against it. A map calls setFollowTransform
 * to parent and mirror the popup and setRoadList to give the allowed land names, then calls show
 * with the land's server data to fill the list. onClick checks the road list and whether the land
 * is already under attack, then scout sends the request. handleExtensionResponse turns the reply
 * into battle data and opens the battle scene, or shows a notice and lifts the cloud cover on
 * error.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Sfs2X.Core;
using Sfs2X.Entities.Data;

public class CampaignScoutLandPopup : RisingMonoBehaviour
{
    /// <summary>
    /// Holds the popup whose Awake ran last; any popup's OnDestroy resets it to null.
    /// </summary>
    private static CampaignScoutLandPopup _instance;

    [Header("Prefabs")]
    private GameObject prefab_UnitCampaign;

    [Header("Transform")]
    public Transform scoutPanel;

    public Transform content;

    public Transform btnScout;

    public Transform root;

    public TextPic text_Note;

    public Transform followTransform;

    /// <summary>
    /// Land data from the last show that passed its checks; scout reads its "land_id" and the
    /// battle handlers read its "name" and "point" after the popup has closed.
    /// </summary>
    private ISFSObject data;

    /// <summary>
    /// Picks the campaign request ("land") or the clan-war request in scout, and builds the
    /// "{prefix}_{landId}_attacking" room variable key checked in onClick.
    /// </summary>
    public string prefix;

    /// <summary>
    /// Stored by show even when it then hides the popup, so isShow compares against the last
    /// requested land.
    /// </summary>
    public int landId;

    /// <summary>
    /// Set by setPositionUI and read again in show to choose the flipped or plain scale animation.
    /// </summary>
    private bool isFlipY;

    private bool isFlipX;

    private Vector3 vectFlip = Vector3.one;

    /// <summary>
    /// Land object names that onClick lets through; it starts empty, so before setRoadList every
    /// click gets the blocked-land notice.
    /// </summary>
    private List<string> roadList = new List<string>();

    public static CampaignScoutLandPopup instance 
    { 
        get 
        { 
            return CampaignScoutLandPopup._instance; 
        } 
    }

    private void Awake()
    {
        CampaignScoutLandPopup._instance = this;
    }

    protected override void OnDestroy()
    {
        CampaignScoutLandPopup._instance = null;
    }

    private void OnDisable()
    {
        Disable();
    }

    public void detachMap()
    {
        // Moves the popup back under root before hiding it, so it no longer sits under the map
        // object it followed.
        new SetParentJob(transform, root, false, false).exe();
        Disable();
    }

    public void setFollowTransform(Transform t, Transform parent, bool isAtkMap)
    {
        followTransform = t;
        // The popup is placed under the given parent at its local origin, and only the inner panel
        // is moved to the followed land's world position.
        new SetParentJob(transform, parent, false, false).exe();
        transform.localPosition = Vector3.zero;
        scoutPanel.position = followTransform.position;
        setPositionUI();
        setNote();
        // On a map that is not an attack map the popup still shows, but its scout button cannot be
        // pressed.
        btnScout.GetComponent<Button>().interactable = isAtkMap;
    }

    private void setNote()
    {
        if (RuntimeCenterData.isViewCampaignMap)
        {
            text_Note.text = new NoteWinCapitalWinCampaignLanguage().getText();
        }
        else
        {
            text_Note.text = new NoteWinMoreLandsWinClanWarLanguage().getText();
        }
    }

    private void setPositionUI()
    {
        isFlipY = false;
        isFlipX = false;
        vectFlip = Vector3.one;
        // The thresholds use integer division: on a 1920 by 1080 screen x must exceed 1920 / 3 * 2
        // = 1280 to mirror on X, and y must exceed 1080 / 5 * 3 = 648 to mirror on Y.
        if (followTransform.position.x > Screen.width / 3 * 2)
        {
            vectFlip.x = -1f;
            isFlipX = true;
        }
        if (followTransform.position.y > Screen.height / 5 * 3)
        {
            vectFlip.y = -1f;
            isFlipY = true;
        }
        if (!isFlipY && !isFlipX)
        {
            scoutPanel.localScale = Vector3.one;
            content.localScale = Vector3.one;
        }
        else
        {
            // Panel and content get the same scale, e.g. (-1,1,1) for a land past the X threshold.
            scoutPanel.localScale = vectFlip;
            content.localScale = vectFlip;
        }
    }

    public void Disable()
    {
        gameObject.SetActive(false);
    }

    public bool isShow(int landId)
    {
        // True only while the popup is active in the hierarchy and the given id matches the land
        // last passed to show.
        return gameObject.activeInHierarchy && this.landId == landId;
    }

    public void setRoadList(List<string> roadList)
    {
        // Keeps the caller's list object rather than a copy, so later changes the caller makes to
        // it are seen by onClick.
        this.roadList = roadList;
    }

    public void show(int landId, string prefix, int landType, ISFSObject data)
    {
        this.landId = landId;
        this.prefix = prefix;
        // Land type 4, missing data, or a land ClanLandUtil reports as won closes the popup
        // without filling it; landId and prefix have already been stored.
        if (landType == 4 || data == null || ClanLandUtil.isWinLand(landId, prefix))
        {
            Disable();
            return;
        }
        this.data = data;
        string enemyJson = data.GetUtfString("enemy");
        int point = data.GetInt("point");
        int startPoint = data.GetInt("start_point");
        content.Find("Title").GetComponent<UnityEngine.UI.Text>().text = new ClanPointLanguage().getText();
        // A point of 0 shows only the start value, e.g. "500"; otherwise the title reads
        // "point/start", e.g. "120/500".
        if (point == 0)
        {
            content.Find("Title/ClanPoint").GetComponent<UnityEngine.UI.Text>().text = startPoint.ToString();
        }
        else
        {
            content.Find("Title/ClanPoint").GetComponent<UnityEngine.UI.Text>().text = point + "/" + startPoint;
        }
        GameObject unitParent = content.Find("Units").gameObject;
        // Unity's Destroy takes effect at the end of the frame, so the old rows stay children
        // while this loop indexes over them, and the new rows are added after them.
        for (int i = 0; i < unitParent.transform.childCount; i++)
        {
            UnityEngine.Object.Destroy(unitParent.transform.GetChild(i).gameObject);
        }
        // The "enemy" field is a JSON string; it is parsed into an object whose "unit", "hero" and
        // "building" entries fill the list.
        ISFSObject enemy = SFSObject.NewFromJsonData(enemyJson);
        prefab_UnitCampaign = Resources.Load<UnityEngine.GameObject>("Prefabs/CampaignMap/SelectedLand/UnitItem");
        ISFSObject units = enemy.GetSFSObject("unit");
        // A null or empty "unit" entry adds no unit rows; the IsNull check runs first, so GetKeys
        // is never reached for a null entry.
        if (enemy.IsNull("unit") || units.GetKeys().Length == 0)
        {
        }
        else
        {
            string[] unitKeys = units.GetKeys();
            for (int j = 0; j < unitKeys.Length; j++)
            {
                // Each unit key packs a type and a level code: key 1253 is type 12 with code 53,
                // and a code of 50 or more marks an elite of level 3 shown as row type 2, while
                // key 1207 is a plain type 12 of level 7.
                int unitKey = int.Parse(unitKeys[j].ToString());
                int count = units.GetInt(unitKey.ToString());
                // Units with a count of zero get no row.
                if (count != 0)
                {
                    int levelCode = unitKey % 100;
                    if (levelCode >= 50)
                    {
                        bornUnitItem(unitKey / 100, levelCode - 50, count, 2, unitParent, true);
                    }
                    else
                    {
                        bornUnitItem(unitKey / 100, levelCode, count, 1, unitParent, false);
                    }
                }
            }
        }
        ISFSObject heroes = enemy.GetSFSObject("hero");
        if (heroes != null)
        {
            string[] heroKeys = heroes.GetKeys();
            for (int k = 0; k < heroKeys.Length; k++)
            {
                int unitType = int.Parse(heroKeys[k].ToString());
                // Hero rows use row type 5 with level and quantity fixed at 1; bornUnitItem hides
                // both labels for them.
                bornUnitItem(unitType, 1, 1, 5, unitParent, false);
            }
        }
        if (enemy.ContainsKey("building"))
        {
            ISFSObject buildings = enemy.GetSFSObject("building");
            if (buildings != null)
            {
                string[] buildingKeys = buildings.GetKeys();
                foreach (string key in buildingKeys)
                {
                    int buildingId = int.Parse(key);
                    int value = buildings.GetInt(key);
                    int lv = UnitManager.getLv(buildingId);
                    if (value != 0)
                    {
                        // Ids from 5001 to 5999 are gates and 6001 to 6999 are towers; any other
                        // id, or a value of 0, adds no row.
                        if (buildingId > 5000 && buildingId < 6000)
                        {
                            // A gate value becomes a percent of that gate's "hp" from
                            // RuntimeCenterData.GATE, e.g. 1500 against 2000 gives floor(0.75 *
                            // 100) = 75; the value 1000000000 is shown as 100 without a lookup.
                            if (value == 1000000000)
                            {
                                value = 100;
                            }
                            else
                            {
                                ISFSObject gate = RuntimeCenterData.GATE.GetSFSObject(buildingId.ToString());
                                float gateHp = gate.GetInt("hp");
                                value = Mathf.FloorToInt(value / gateHp * 100f);
                            }
                            // The icon number comes from the id: gate 5203 gives 5203 / 100 - 50 =
                            // 2, and a tower subtracts 60 in the same way, so 6105 gives 1.
                            bornUnitItem(buildingId / 100 - 50, lv, value, 3, unitParent, false);
                        }
                        else if (buildingId > 6000 && buildingId < 7000)
                        {
                            bornUnitItem(buildingId / 100 - 60, lv, value, 4, unitParent, false);
                        }
                    }
                }
            }
        }
        // The object is activated before the scale animation, which reads the flip flags from
        // setPositionUI, so setFollowTransform has to run before show for the mirroring to match.
        base.gameObject.SetActive(true);
        if (isFlipY || isFlipX)
        {
            GameUtils.scaleToFlip(scoutPanel.gameObject, isFlipX ? -1 : 1, isFlipY ? -1 : 1);
        }
        else
        {
            GameUtils.scaleTo(scoutPanel.gameObject);
        }
    }

    /// <summary>
    /// Builds one row from the loaded prefab under the units parent. Types 1 and 2 use unit heads,
    /// with elites adding 1000 to the number (e.g. "Head1012"); type 5 uses hero heads; 3 uses
    /// "Gate_" and 4 "Tower_" icons. Type 2 gets background frame "b4" and all other types "b1".
    /// </summary>
    private void bornUnitItem(int unitType, int level, int quantity, int type, GameObject go_UnitParent, bool isElite = false)
    {
        GameObject item = UnityEngine.Object.Instantiate<GameObject>(prefab_UnitCampaign);
        new SetParentJob(item.transform, go_UnitParent.transform, false, false).exe();
        UnityEngine.UI.Image icon = item.transform.Find("Icon").GetComponent<UnityEngine.UI.Image>();
        int frame = (type != 2) ? 1 : 4;
        string imgName = string.Empty;
        if (type == 1 || type == 2)
        {
            if (isElite)
            {
                imgName = "Head" + (1000 + unitType);
            }
            else
            {
                imgName = "Head" + unitType;
            }
        }
        else if (type == 5)
        {
            imgName = "Head" + unitType;
        }
        else if (type == 3)
        {
            imgName = "Gate_" + unitType;
        }
        else if (type == 4)
        {
            imgName = "Tower_" + unitType;
        }
        icon.sprite = HQUnlockAtlas.getBuildingSprite(imgName);
        item.GetComponent<UnityEngine.UI.Image>().sprite = AtlasController.instance.uiAtlas.getSpriteByName("b" + frame);
        if (type == 5)
        {
            item.transform.Find("Text").gameObject.SetActive(false);
        }
        else
        {
            // The count label shows a plain number for units, a percent such as "75%" for gates,
            // and is hidden for towers, although its text is still set.
            item.transform.Find("Text").gameObject.SetActive(type != 4);
            item.transform.Find("Text").GetComponent<UnityEngine.UI.Text>().text = ((type != 3) ? quantity.ToString() : (quantity + "%"));
        }
        // The level label shows for every row type except heroes.
        item.transform.Find("Level").gameObject.SetActive(type != 5);
        item.transform.Find("Level").GetComponent<UnityEngine.UI.Text>().text = new LvLanguage().getText() + level;
    }

    public void onClick()
    {
        SoundEffectController.play(SoundType.Button);
        // A land whose map object name is not in the road list gets the blocked notice; otherwise
        // a clan-room variable such as "land_7_attacking" marks a land that is already under
        // attack.
        if (!roadList.Contains(this.followTransform.name))
        {
            new CampaignLandBlockNotificationAdapter().show();
        }
        else
        {
            string key = string.Format("{0}_{1}_attacking", prefix, landId);
            if (ClanManager.instance.clanRoom.GetVariable(key) != null)
            {
                new CampaignLandIsAttackingNotificationAdapter().show();
            }
            else
            {
                CloudCoverController.show0(CloudCoverController.Anims.cover, null);
                // scout is invoked by its name string one second later, after the cloud cover has
                // closed.
                Invoke("scout", 1f);
            }
        }
    }

    private void scout()
    {
        // The reply handler is registered only when isConnected is true, before the request is
        // sent.
        if (this.isConnected)
        {
            addExtensionResponseHandler();
        }
        // Detaching hides the popup, but data, prefix and followTransform stay set for the reply
        // handlers.
        detachMap();
        // A "land" prefix sends a campaign scout and any other prefix a clan-war scout, both keyed
        // by the stored data's "land_id".
        if (prefix.Equals("land"))
        {
            GlobalService.campaignScout(data.GetInt("land_id"));
        }
        else
        {
            GlobalService.warScout(data.GetInt("land_id"));
        }
    }

    protected override void handleExtensionResponse(string cmd, ISFSObject data)
    {
        if ("camp_scout_battle".Equals(cmd))
        {
            // Each scout reply takes this popup's response listener off the connection before it
            // is handled, so a second request needs a new registration in scout.
            if (sfs != null)
            {
                sfs.RemoveEventListener(SFSEvent.EXTENSION_RESPONSE, new EventListenerDelegate(onExtensionResponse));
            }
            if (data.ContainsKey("errorCode"))
            {
                int errorCode = data.GetInt("errorCode");
                // Error codes 4 and 5 show a notice; every error code lifts the cloud cover.
                if (errorCode == 4)
                {
                    new OvertimeStartBattleNotificationAdapter(SmartFoxConnection.nickname).show();
                    CloudCoverController.getIns().hide();
                }
                else if (errorCode == 5)
                {
                    new EmptyUnitEnemyLandClanWarNotify().show();
                    CloudCoverController.getIns().hide();
                }
                else
                {
                    CloudCoverController.getIns().hide();
                }
            }
            else
            {
                HandleScoutCampaign(data);
            }
        }
        else if ("war_scout_battle".Equals(cmd))
        {
            if (sfs != null)
            {
                sfs.RemoveEventListener(SFSEvent.EXTENSION_RESPONSE, new EventListenerDelegate(onExtensionResponse));
            }
            if (data.ContainsKey("errorCode"))
            {
                int errorCode = data.GetInt("errorCode");
                if (errorCode == 4)
                {
                    new OvertimeStartBattleNotificationAdapter(SmartFoxConnection.nickname).show();
                    CloudCoverController.getIns().hide();
                }
                else if (errorCode == 5)
                {
                    new EmptyUnitEnemyLandClanWarNotify().show();
                    CloudCoverController.getIns().hide();
                }
                else
                {
                    CloudCoverController.getIns().hide();
                }
            }
            else
            {
                // The clan-war reply uses the same error handling as the campaign reply, then
                // builds clan-war battle data.
                HandleScoutClanWar(data);
            }
        }
    }

    private void HandleScoutCampaign(ISFSObject data)
    {
        // The battle data is built from the reply with the current campaign id, and the land's
        // name and point from show's stored data are added before the battle adapter is resolved.
        CampaignBattleDataBuilder campaignBattleDataBuilder = new CampaignBattleDataBuilder(ClanCampaignManager.instance.campaignId, data, false, true);
        ISFSObject battleData = campaignBattleDataBuilder.battleData;
        battleData.PutUtfString("name", this.data.GetUtfString("name"));
        battleData.PutInt("point", this.data.GetInt("point"));
        campaignBattleDataBuilder.setBattleType(BattleType.CampaignLand);
        RuntimeCenterData.currentBattleAdpater = BattleAdapterResolver.resolve(battleData);
        ScreenManager.ShowBatleScene();
    }

    private void HandleScoutClanWar(ISFSObject data)
    {
        CampaignBattleDataBuilder campaignBattleDataBuilder = new CampaignBattleDataBuilder(ClanWarController.instance.oponent_clanwar_id, data, false, false);
        ISFSObject battleData = campaignBattleDataBuilder.battleData;
        battleData.PutUtfString("name", this.data.GetUtfString("name"));
        battleData.PutInt("point", this.data.GetInt("point"));
        campaignBattleDataBuilder.setBattleType(BattleType.ClanWarLand);
        // When the followed land has a ClanWarLandSlot, one of its environments is picked at
        // random; Random.Range with int bounds excludes the maximum, so the index runs from 0 to
        // Count - 1.
        ClanWarLandSlot component = followTransform.GetComponent<ClanWarLandSlot>();
        if (component != null)
        {
            List<EnvironmentBattle> environment = component.environment;
            int index = UnityEngine.Random.Range(0, environment.Count);
            EnvironmentBattle environmentBattle = environment[index];
            campaignBattleDataBuilder.setEnvironment(environmentBattle);
        }
        RuntimeCenterData.currentBattleAdpater = BattleAdapterResolver.resolve(battleData);
        ScreenManager.ShowBatleScene();
    }
}
