/*
 * One card of the academy list. AcademyDialog.bornItem assigns troopupgradeJsonO, wires the choose
 * and info buttons, and calls loadUnit and setItemData, all before Unity runs Start. The
 * references setItemData uses must therefore already be set in the prefab. setItemData shows the
 * next level's cost and compares the type's cap with the level, which makes the card open, queued
 * or locked with the academy level it needs. When connected, the card also handles "uf" and "sf"
 * responses and refills itself if the finished type is its own.
 */
using System.Collections;
using Sfs2X.Entities.Data;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class AcademyDialogItem : RisingMonoBehaviour
{
  [Header("---------------------------------")]
  [Header("GameDesigner hãy set vào.")]
  [Header("---------------------------------")]
  public RectTransform myTransform;
  public TextMeshProUGUI GoldCostText;
  public Transform troopImageAnchor;
  public Text UnlockString;
  public Button btnChooseUnit;
  public Image btnChooseUnitImage;
  public Button Upgrading;
  public Button ButtonInfo;
  [Header("Sprites")] 
  public Sprite cardElite;
  public Sprite cardDisableElite;
  public Sprite cardDisableSpr;
  public Sprite cardSpr;

  [Header("---------------------------------")]
  [Header("Runtime variables.")]
  [Header("---------------------------------")]

  public int buildingLevel;
  public ISFSObject troopupgradeJsonO;

  /// <summary>
  /// setItemData sets this, and the finish handlers refill the card only when the server's type
  /// equals it.
  /// </summary>
  int type;
  public int itemID;

  /// <summary>
  /// This hides the base method with an empty body, so the calls in Start log nothing when they
  /// fill a missing reference.
  /// </summary>
  new void logRequiredComponent(string component)
  {
  }

  void Start() {
    // The server handler is registered only when connected; otherwise no finish response refreshes
    // this card.
    if (this.isConnected) {
      this.addExtensionResponseHandler();
    }

    // Each missing reference is looked up by child name. Find returns null for an absent child,
    // and the GetComponent call that follows then throws.
    if (myTransform == null)
    {
      myTransform = this.transform.GetComponent<RectTransform>();
      this.logRequiredComponent("myTransform");
    }
    
    if (GoldCostText == null)
    {
      GoldCostText = myTransform.Find("GoldCost").GetComponent<TextMeshProUGUI>();
      this.logRequiredComponent("GoldCostText");
    }
    if (troopImageAnchor == null) {
      troopImageAnchor = transform.Find("TroopImage").transform;
      this.logRequiredComponent("troopImageAnchor");
    }
    if (UnlockString == null) {
      UnlockString = myTransform.Find("UnlockString").GetComponent<Text>();
      this.logRequiredComponent("UnlockString");
    }
    if (btnChooseUnit == null) {
      btnChooseUnit = myTransform.Find("Buttonchoice").GetComponent<Button>();
      this.logRequiredComponent("this.btnChooseUnit");
    }
    if (btnChooseUnitImage == null) {
      btnChooseUnitImage = btnChooseUnit.GetComponent<Image>();
      this.logRequiredComponent("this.btnChooseUnitImage");
    }
    if (Upgrading == null) {
      Upgrading = myTransform.Find("Upgrading").GetComponent<Button>();
      this.logRequiredComponent("this.Upgrading");
    }

    if (ButtonInfo == null) {
      ButtonInfo = myTransform.Find("ButtonInfo").GetComponent<Button>();
      this.logRequiredComponent("this.ButtonInfo");
    }
  }

  public void loadUnit(int type, bool blnUnit = true, bool blnElite = false)
  {
    if (blnUnit) {
      StartCoroutine(this.loadUnit(type, troopImageAnchor, blnUnit, blnElite));
    }
    else {
      StartCoroutine(this.loadUnit(type, troopImageAnchor, blnUnit, blnElite));    
    }
  }

  /// <summary>
  /// itemJson1 is the next level's entry, and a missing entry counts as a cost of zero.
  /// </summary>
  public void setItemData(int itemID, int _type, int lv, ISFSObject itemJsonO,
    ISFSObject itemJson1, bool blnUnit = true, bool blnElite = false)
  {
    this.type = _type;
    this.itemID = itemID;
    int cost = itemJson1 != null ? itemJson1.GetInt("up_cost") : 0;
    string value = GameUtils.formatNumber(cost);
    if (blnElite) {
      // Elite costs are checked against power stones and others against gold. A cost the player
      // cannot cover is wrapped in a red rich-text color tag.
      this.GoldCostText.text = string.Format(SmartFoxConnection.isEnoughPowerStone(cost) ? "{0}" : "<color=red>{0}</color>", value);
    } else {
      this.GoldCostText.text = string.Format(SmartFoxConnection.isEnoughGold(cost) ? "{0}" : "<color=red>{0}</color>", value);
    }
    // Resets the card to its open look first, because a finish response can refill a card that was
    // locked or upgrading.
    this.Upgrading.gameObject.SetActive(false);
    this.btnChooseUnitImage.sprite = blnElite ? cardElite : cardSpr;
    this.GoldCostText.gameObject.SetActive(true);
    this.UnlockString.gameObject.SetActive(true);
    // Example: a row holding t4 = 3 makes a level 2 card open or upgrading and a level 3 card
    // locked.
    int upgradableLv = this.troopupgradeJsonO.GetInt(string.Format("t{0}", type));
    if (upgradableLv > lv) // active
    {
      // The queue is matched against the next level, lv + 1, not the current one.
      int itemLv = lv + 1;
      bool isUpgrading = this.checkIsUpgrading(type, itemLv, blnUnit);
      if (isUpgrading)
      {
        this.Upgrading.gameObject.SetActive(true);
        this.Upgrading.onClick.AddListener(() => new UnitIsUpgradingNotifycationAdapter().show());
        this.GoldCostText.gameObject.SetActive(false);
        this.btnChooseUnitImage.sprite = blnElite ? this.cardDisableElite : this.cardDisableSpr;
        this.btnChooseUnit.interactable = false;
        this.UnlockString.gameObject.SetActive(false);
      }
      else
      {
        this.btnChooseUnit.interactable = true;
        this.UnlockString.gameObject.SetActive(false);
      }
    }
    else
    {
      this.btnChooseUnit.interactable = true;
      // The dialog's own listener on this button still runs too, but onBtnUpgradeUnit returns at
      // once because the cap is not above lv.
      this.btnChooseUnit.onClick.AddListener(
        () => new RequiredAcademyLevel(this.getAcademyLevel4Upgrade(itemID)).show());
      this.UnlockString.gameObject.SetActive(true);
      // Builds three lines: the academy title, the level label with the required level, and the
      // required text. That level is 0 when no higher row qualifies.
      this.UnlockString.text =
        new TitleAcademyDialogLanguage().getText() + "\n" +
        new LvLanguage().getText() + this.getAcademyLevel4Upgrade(itemID) + "\n" +
        new RequiredLanguage().getText();
      this.GoldCostText.gameObject.SetActive(false);
      this.btnChooseUnitImage.sprite = blnElite ? this.cardDisableElite : this.cardDisableSpr;
    }
  }

  IEnumerator loadUnit(int type, Transform parent, bool blnUnit = true, bool blnElite = false)
  {
    string path = UnitManager.getPrefabPathByType(type, blnUnit, isUI: true);
    PrefabDefine def = PrefabControllerV2.instance.loadPrefab(path);
    // Polls once per frame until the loader fills def.prefab, then parents the instance under the
    // anchor at 1.5 times scale.
    while(def.prefab == null)
    {
      yield return null;
    }
    GameObject go = Instantiate(def.prefab);
    Transform unitTransform = go.transform;
    new SetParentJob(unitTransform, parent, false).exe();
    unitTransform.localScale = Vector3.one * 1.5f;
  }

  /// <summary>
  /// Scans rows from buildingLevel + 1 while i is below json.Size() and returns the first level
  /// whose cap for this type exceeds lv, or 0 if none does. Example: buildingLevel 2 and lv 1, with
  /// row 3 capping at 1 and row 4 at 2, gives 4.
  /// </summary>
  int getAcademyLevel4Upgrade(int unitID)
  {
    int type = UnitManager.getType(unitID);
    int lv = UnitManager.getLv(unitID);
    bool elite = UnitManager.isEliteByID(unitID);
    ISFSObject json = elite ? RuntimeCenterData.ELITE_UPGRADE : RuntimeCenterData.TROOP_UPGRADE;
    int next_lv = buildingLevel + 1;
    int upgradableLv = 0;
    for (int i = next_lv; i < json.Size(); ++ i)
    {
      upgradableLv = json.GetSFSObject(i.ToString()).GetInt(string.Format("t{0}", type));
      if (upgradableLv > lv)
      {
        return i;
      }
    }
    return 0;
  }

  bool checkIsUpgrading(int type, int lv, bool blUnit)
  {
    // Units, elites included, are matched against the unit queue, and spells against the spell
    // queue.
    if (blUnit)
    {
      if (QueueManager.unitType == type && QueueManager.unitLv == lv)
        return true;
      return false;
    }

    if (QueueManager.spellType == type && QueueManager.spellLv == lv)
      return true;
    return false;
  }

  protected override void handleExtensionResponse(string cmd, ISFSObject o)
  {
    // "uf" goes to the unit handler and "sf" to the spell handler; any other command is ignored.
    if ("uf".Equals(cmd))
    {
      StartCoroutine(this.HandleUnitFinish(o));
    }
    else if ("sf".Equals(cmd))
    {
      StartCoroutine(this.HandleSpellFinish(o));
    }
  }

  private IEnumerator HandleUnitFinish(ISFSObject o)
  {
    yield return null;
    yield return null;
    
    int _type = o.GetInt("uti");
    int lv = o.GetInt("uli");
    // This uses the card's own type, and the result is used only when that type equals the
    // received one.
    int itemId = UnitManager.getID(this.type, lv);
    var json = RuntimeCenterData.UNIT;
    ISFSObject itemJsonO = json.GetSFSObject(itemId.ToString());
    int id1 = UnitManager.getID(this.type, lv + 1);
    ISFSObject itemJson1 = json.GetSFSObject(id1.ToString());
    
    // Only the card of the finished type refills itself, with the received level as its current
    // level.
    if (this.type == _type)
    {
      this.setItemData(itemId, _type, lv, itemJsonO, itemJson1, blnUnit: true);
    }
  }

  private IEnumerator HandleSpellFinish(ISFSObject o)
  {
    yield return null;
    yield return null;
    
    // Follows the same flow as the unit handler, but reads sti and sli and the SPELL table and
    // refills the card as a spell card.
    int _type = o.GetInt("sti");
    int lv = o.GetInt("sli");
    int itemId = UnitManager.getID(this.type, lv);
    var json = RuntimeCenterData.SPELL;
    ISFSObject itemJsonO = json.GetSFSObject(itemId.ToString());
    int id1 = UnitManager.getID(this.type, lv + 1);
    ISFSObject itemJson1 = json.GetSFSObject(id1.ToString());
    
    if (this.type == _type)
    {
      this.setItemData(itemId, _type, lv, itemJsonO, itemJson1, blnUnit: false);
    }
  }
}
