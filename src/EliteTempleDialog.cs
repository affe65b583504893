/*
 * Builds the elite temple list. setData reads the elite upgrade entry for b.level, asks
 * UnitManager for the unlockable elite types and creates one level 0 card per type under
 * contentTransform. A card's buttons open an info panel or a create panel in place of
 * ParentPanel's LowPanel child and hide LowPanel and TitleText. onBtnBack undoes this by finding
 * the panel by name. b must be set before setData, because b.level selects the upgrade entry.
 */
using UnityEngine;
using UnityEngine.UI;
using Sfs2X.Entities.Data;
using System;
using Obdemex.Xml;
using TMPro;

public class EliteTempleDialog : BaseDialog
{
    [Header("Elite prefabs")]
    public GameObject prefab_AcademyEliteItem;
    public GameObject prefab_EliteInfoItem;
    public GameObject prefab_EliteUpgradeItem;

    public Text title;
    public Text textcoming;

    [Header("Cac component can dung trong dialog.")]
    public GameObject ParentPanel;
    public Transform contentTransform;
    

    [Header("Các biến control runtime logic.")]
    public BuildingV2 b;

    /// <summary>
    /// Upgrade entry for the current b.level. bornItem passes it to every card.
    /// </summary>
    ISFSObject eliteupgradeJsonO;

	protected override void checkRequiredComponents ()
	{
		if (this.contentTransform == null) {
			this.logRequiredComponent ("this.contentTransform");
		}
	}

    public void setData()
    {
        title.text = new TitleEliteTempleDialogLanguage().getText();
        // The key is the level as a string: level 3 reads the entry "3". Joining string.Empty with
        // the int produces that key.
        eliteupgradeJsonO = RuntimeCenterData.ELITE_UPGRADE.GetSFSObject(string.Empty + b.level);
        var unlockableUnit = UnitManager.instance.getUnlockableElites();

        // With no unlockable elites, the coming-soon text shows and the list stays empty.
        if (unlockableUnit.Size() == 0)
        {
            textcoming.text = new TitleEliteTempleComingLanguage().getText();
            textcoming.gameObject.SetActive(true);
        }
        else
            textcoming.gameObject.SetActive(false);
        
        var unitJsonO = RuntimeCenterData.UNIT; // Danh sách các UnitJson có trong Unit
        setData(unlockableUnit, unitJsonO);
    }

    /// <summary>
    /// Each key of o is an elite type written as an integer, and int.Parse throws on any other key.
    /// lv stays 0 for every key, so each card shows the level 0 unit together with the level 1
    /// entry, whose up_cost becomes the card's price. Example: key "4" gives the id
    /// UnitManager.getID(4, 0) for the card and getID(4, 1) for the price.
    /// </summary>
    void setData(ISFSObject o, ISFSObject json)
    {
        string[] keys = o.GetKeys();
        string key = string.Empty;
		int type = 0;
        int lv = 0;
        int unitId = 0;
        int nextLevelId = 1;
		for (int i = 0; i < keys.Length; i++)
        {
			key = keys [i];
			type = int.Parse (key);
            unitId = UnitManager.getID(type, lv);
            ISFSObject unitJson = json.GetSFSObject(unitId.ToString());
            nextLevelId = UnitManager.getID(type, lv+1);
            ISFSObject nextLevelJson = json.GetSFSObject(nextLevelId.ToString()); 
            bornItem(unitId, type, lv, unitJson, nextLevelJson);
		}
    }

    void bornItem(int itemID, int type, int lv, ISFSObject itemJsonO, ISFSObject itemJson1)
    {
        // The lambdas capture itemJsonO and itemID for this card only, so each button opens the
        // panel for its own unit.
        GameObject go = Instantiate(prefab_AcademyEliteItem);
        new SetParentJob(go.transform, this.contentTransform, false, false).exe();

        EliteTempleDialogItem item = go.GetComponent<EliteTempleDialogItem>();
        item.myTransform.localScale = Vector3.one;
        item.troopupgradeJsonO = eliteupgradeJsonO;
        item.btnChooseUnit.onClick.AddListener(() => onBtnCreateElite(itemJsonO));
        item.ButtonInfo.onClick.AddListener(() => onBtnInfoUnit(itemID));
        item.loadUnit(type);
        item.setItemData(itemID, type, lv, itemJsonO,itemJson1);
    }

    /// <summary>
    /// Matches by object name, so only an object named CloseButton closes the dialog.
    /// </summary>
    public void clickOn(GameObject go)
    {
        if ("CloseButton".Equals(go.name))
        {
            SoundEffectController.spawn0(SoundType.Button2, false);
            closeDialog(base.gameObject);
        }
    }

    public void onBtnInfoUnit(int unitID)
    {
        SoundEffectController.spawn0(SoundType.Button, false);
        // The new panel takes LowPanel's local position and a fixed name that onBtnBack later
        // looks up. The prefab needs a BackButton child for the lookup below.
        GameObject lowpanel = ParentPanel.transform.Find("LowPanel").gameObject;

        GameObject go = Instantiate(prefab_EliteInfoItem);
        new SetParentJob(go.transform, ParentPanel.transform, false, false).exe();
        go.transform.localScale = Vector3.one;
        go.name = "EliteInfoItem";
        go.transform.localPosition = lowpanel.transform.localPosition;

        Button backButton = go.transform.Find("BackButton").GetComponent<Button>();
        backButton.onClick.AddListener(() => onBtnBack("EliteInfoItem"));

        lowpanel.SetActive(false);
        ParentPanel.transform.Find("TitleText").gameObject.SetActive(false);

        // unitID is set before setData(true, true) so that the info view can use it.
        var troopInfoAcademyDialog = go.GetComponent<TroopInfoAcademyDialog>();
        troopInfoAcademyDialog.unitID = unitID;
        troopInfoAcademyDialog.setData(true, true);
    }

    public void onBtnCreateElite(ISFSObject o)
    {
        SoundEffectController.spawn0(SoundType.Button, false);
        GameObject lowpanel = ParentPanel.transform.Find("LowPanel").gameObject;

        GameObject go = Instantiate(prefab_EliteUpgradeItem);
        new SetParentJob(go.transform, ParentPanel.transform, false, false).exe();
        go.transform.localScale = Vector3.one;
        go.name = "EliteUpgradeDialog";
        go.transform.localPosition = lowpanel.transform.localPosition;

        Button backButton = go.transform.Find("BackButton").GetComponent<Button>();
        backButton.onClick.AddListener(() => onBtnBack("EliteUpgradeDialog"));

        lowpanel.SetActive(false);
        ParentPanel.transform.Find("TitleText").gameObject.SetActive(false);

        // Receives the level 0 unit entry that was captured when the card was built, together with
        // the building and this dialog as parent.
        EliteCreateDialog eliteCreateDialog = go.GetComponent<EliteCreateDialog>();
        eliteCreateDialog.setData(o);
        eliteCreateDialog.building = b;
        eliteCreateDialog.dialog_parent = this.gameObject;
    }

    /// <summary>
    /// Shows LowPanel and TitleText again and destroys the child named objNeedDestroy. Callers pass
    /// EliteInfoItem or EliteUpgradeDialog, matching the names given when the panels were created.
    /// If two panels share a name, Find returns the first one.
    /// </summary>
    public void onBtnBack(string objNeedDestroy)
    {
        SoundEffectController.spawn0(SoundType.Button2, false);
        ParentPanel.transform.Find("LowPanel").gameObject.SetActive(true);
        ParentPanel.transform.Find("TitleText").gameObject.SetActive(true);
        Destroy(ParentPanel.transform.Find(objNeedDestroy).gameObject);
    }
}
