/*
 * Drives the academy screen for the building in b. The public setData reads the troop and elite
 * limit rows for b's level, then either fills contentTransform with one card per owned spell, unit
 * and elite, or goes straight to the upgrade panel for one item. Each card is an
 * AcademyDialogItem: its choose button re-enters setData in upgrade mode, and its info button
 * calls onBtnInfoUnit. Info and upgrade panels are created under ParentPanel and hide its LowPanel
 * and TitleText children; onBtnBack removes a panel by the name it was given.
 */
using System;
using Sfs2X.Entities.Data;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class AcademyDialog : BaseDialog
{
  [Header("Các prefabs")]
  public GameObject prefab_AcademyItem;
  public GameObject prefab_TroopInfoItem;
  public GameObject prefab_TroopUpgradeItem;
  
  [Header("Elite prefabs")]
  public GameObject prefab_AcademyEliteItem;
  public GameObject prefab_EliteInfoItem;
  public GameObject prefab_EliteUpgradeItem;
  public Text title; 

  [Header("Cac component can dung trong dialog.")]
  public GameObject ParentPanel;
  public Transform contentTransform;

  [Header("Các biến control runtime logic.")]
  public BuildingV2 b;
  /// <summary>
  /// Each row is keyed by b's level, so b must be set before setData. Each "t"+type key holds a
  /// level cap, and an item at level lv can be upgraded only while the cap is above lv.
  /// </summary>
  ISFSObject troopupgradeJsonO;
  ISFSObject eliteupgradeJsonO;
  
  protected override void checkRequiredComponents()
  {
    if (this.contentTransform == null)
    {
      this.logRequiredComponent("this.contentTransform");
    }
  }

  /// <summary>
  /// With showUpgrade false it fills the card list; with it true it opens the upgrade panel for
  /// itemId directly, using the elite limit table for elites and the troop table otherwise.
  /// </summary>
  public void setData(bool showUpgrade = false, bool blnUnit = true, int itemId = 0)
  {
    this.title.text = new TitleAcademyDialogLanguage().getText(); // hien ten dialog 
    // Both rows are loaded on every call because cards choose between them by their own elite
    // flag, and the upgrade branch chooses by type.
    this.troopupgradeJsonO = RuntimeCenterData.TROOP_UPGRADE.GetSFSObject(b.level.ToString());
    this.eliteupgradeJsonO = RuntimeCenterData.ELITE_UPGRADE.GetSFSObject(b.level.ToString());
    // Cards are created in this order: spells, passed with blnUnit false so they use the spell
    // path, then sorted units, then sorted elites.
    if (!showUpgrade) {
      ISFSObject o = RuntimeCenterData.myspellData;
      ISFSObject json = RuntimeCenterData.SPELL;
      this.setData(o, json, false);
      
      o = UnitManager.sortUnit(UnitManager.instance.myunitsData);
      json = RuntimeCenterData.UNIT;
      this.setData(o, json);

      o = UnitManager.sortUnit(UnitManager.instance.myelitesData);
      // json still holds RuntimeCenterData.UNIT here, so elite entries are looked up in the unit
      // table.
      setData(o, json);
    } else {
      ISFSObject itemJson;
      if (blnUnit)
      {
        itemJson = RuntimeCenterData.UNIT.GetSFSObject(itemId.ToString());
      }
      else
      {
        itemJson = RuntimeCenterData.SPELL.GetSFSObject(itemId.ToString());
      }
      int type = UnitManager.getType(itemId);
      // For example, a non-elite type 4 reads key "t4" from the troop row, and a cap of 3 with lv
      // 3 makes onBtnUpgradeUnit return without opening anything.
      int upgradableLv = (UnitManager.isElite(type) ? this.eliteupgradeJsonO : this.troopupgradeJsonO).GetInt("t" + type);
      int lv = UnitManager.getLv(itemId);
      this.onBtnUpgradeUnit(itemJson, upgradableLv, lv, itemId, blnUnit);
    }
  }

  /// <summary>
  /// Turns a type-to-level map into cards. Each key is parsed as the type, and int.Parse throws on
  /// a non-numeric key. Its value is the current level, and the entry at itemID + 1 is passed as
  /// the next level. An empty map adds no cards.
  /// </summary>
  void setData(ISFSObject o, ISFSObject json, bool blnUnit = true)
  {
    string[] keys = o.GetKeys();
    string key = string.Empty;
    int type = 0;
    int lv = 0;
    int itemID = 0;
    for (int i = 0; i < keys.Length; ++i)
    {
      key = keys[i];
      type = int.Parse(key);
      lv = o.GetInt(key);
      itemID = UnitManager.getID(type, lv);
      ISFSObject itemJsonO = json.GetSFSObject(itemID.ToString());
      int next = itemID + 1;
      ISFSObject itemJson1 = json.GetSFSObject(next.ToString());
      this.bornItem(itemID, type, lv, itemJsonO, itemJson1, blnUnit);
    }
  }

  void bornItem(int itemID, int type, int lv, ISFSObject itemJsonO, ISFSObject itemJson1, bool blnUnit = true)
  {
    var blnElite = UnitManager.isElite(type);
    var _prefab = blnElite ? this.prefab_AcademyEliteItem : this.prefab_AcademyItem;
    GameObject go = Instantiate(_prefab);
    new SetParentJob(go.transform, this.contentTransform, false).exe();
    AcademyDialogItem item = go.GetComponent<AcademyDialogItem>();
    item.myTransform.localScale = Vector3.one;
    // This is assigned before the setItemData call at the end, which reads it to compare the cap
    // with lv.
    item.troopupgradeJsonO =
      blnElite ? this.eliteupgradeJsonO : this.troopupgradeJsonO;
    // The listeners read the card's item when clicked, so a card that a finished upgrade refreshed
    // opens the upgrade and the info of its new level.
    item.btnChooseUnit.onClick.AddListener( () => this.setData(true, blnUnit, item.itemID));
    item.ButtonInfo.onClick.AddListener(() => this.onBtnInfoUnit(item.itemID, blnUnit, blnElite));
    // The portrait loads in a coroutine, so the model can appear frames after the card itself.
    item.loadUnit(type, blnUnit, blnElite);
    item.setItemData(itemID, type, lv, itemJsonO, itemJson1, blnUnit, blnElite);
  }

  public void clickOn(GameObject go)
  {
    // Only the object named CloseButton acts, and any other sender is ignored.
    if ("CloseButton".Equals(go.name))
    {
      SoundEffectController.spawn0(SoundType.Button2);
      this.closeDialog(gameObject);
    }
  }

  public void onBtnInfoUnit(int unitID, bool blnUnit = true, bool blnElite = false)
  {
    SoundEffectController.spawn0(SoundType.Button);
    GameObject LovePanel = this.ParentPanel.transform.Find("LowPanel").gameObject;
    var _prefab = blnElite ? this.prefab_EliteInfoItem : this.prefab_TroopInfoItem;
    GameObject go = Instantiate(_prefab);
    new SetParentJob(go.transform, this.ParentPanel.transform, false).exe();
    go.transform.localScale = Vector3.one;
    // onBtnBack finds and destroys the panel by this exact name.
    go.name = "UnitInfoDialog";
    go.transform.localPosition = LovePanel.transform.localPosition;
    Button backButton = go.transform.Find("BackButton").GetComponent<Button>();
    backButton.onClick.AddListener(() => this.onBtnBack("UnitInfoDialog"));
    LovePanel.SetActive(false);
    this.ParentPanel.transform.Find("TitleText").gameObject.SetActive(false);
    TroopInfoAcademyDialog dialog = go.GetComponent<TroopInfoAcademyDialog>();
    dialog.unitID = unitID;
    dialog.setData(blnUnit, blnElite);
  }

  public void onBtnUpgradeUnit(ISFSObject o, int upgradableLv, int lv, int itemID, bool blnUnit = true)
  {
    // Returns before any sound or panel when the cap is not above the current level, for example
    // cap 2 with lv 2.
    if (upgradableLv <= lv) return;
    var blnElite = UnitManager.isEliteByID(itemID);
    SoundEffectController.spawn0(SoundType.Button);
    GameObject LovePanel = this.ParentPanel.transform.Find("LowPanel").gameObject;
    var _prefab = blnElite ? this.prefab_EliteUpgradeItem : this.prefab_TroopUpgradeItem; 
    GameObject go = Instantiate(_prefab);
    new SetParentJob(go.transform, this.ParentPanel.transform, false).exe();
    go.transform.localScale = Vector3.one;
    go.name = "UnitUpgradeDialog";
    go.transform.localPosition = LovePanel.transform.localPosition;
    Button backButton = go.transform.Find("BackButton").GetComponent<Button>();
    backButton.onClick.AddListener( () => this.onBtnBack("UnitUpgradeDialog"));
    LovePanel.SetActive(false);
    this.ParentPanel.transform.Find("TitleText").gameObject.SetActive(false);
    // Both dialogs get the item entry, the building and this dialog's object. Only the troop
    // dialog also gets blnUnit, so spells go through it.
    if (blnElite) {
      EliteUpgradeDialog dialog = go.GetComponent<EliteUpgradeDialog>();
      dialog.setData(o);
      dialog.building = this.b;
      dialog.dialog_parent = gameObject;  
    } else {
      TroopUpgradeDialog dialog = go.GetComponent<TroopUpgradeDialog>();
      dialog.setData(o, blnUnit);
      dialog.building = this.b;
      dialog.dialog_parent = gameObject;  
    }
  }

  public void onBtnBack(string objNeedDestroy)
  {
    SoundEffectController.spawn0(SoundType.Button2);
    this.ParentPanel.transform.Find("LowPanel").gameObject.SetActive(true);
    this.ParentPanel.transform.Find("TitleText").gameObject.SetActive(true);
    // Transform.Find searches direct children, so the panel must sit directly under ParentPanel.
    // If no child has that name, Find returns null and .gameObject throws.
    Destroy(this.ParentPanel.transform.Find(objNeedDestroy).gameObject);
  }
}
