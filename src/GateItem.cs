/*
 * Drives one entry in the gate selection list. It names the gate family, shows a model of the
 * gate, and wires a choose button and an info button. Choosing asks HomeSceneController to swap
 * the building's gate when it differs from the current one, then closes the dialog. Opening info
 * hides the list, copies the unit's rune IDs into two lists and hands this item to a
 * GateInfoDialog. Going back, or destroying this item, compares the lists and sends the current
 * one to the server only if they differ.
 */
using System;
using System.Collections.Generic;
using I2.Loc;
using Sfs2X.Entities.Data;
using UnityEngine;
using UnityEngine.UI;

public class GateItem : MonoBehaviour
{
    [Header("Text")]
    public Text gateName;
    public Text gateLv;
    public Text unlockString;

    [Header("gate Image")]
    public GameObject gateImage;
    [Header("Button")]
    public Button btnChoice;
    public Button btnInfo;

    [Header("Prefab")]
    public GameObject prefab_Info;
    public GameObject prefab_Rune;
    [Header("GateDialog")]
    public GateDialog gateDialog;

    private int _myType;
    /// <summary>
    /// Never changed here, so rune lookups and updates always use the Defense class.
    /// </summary>
    private RuneClass _myRuneClass = RuneClass.Defense;
    /// <summary>
    /// Working copy of the rune IDs, public so other code can change it while the info view is
    /// open; compared with originListRuneIDs on back and on destroy.
    /// </summary>
    public List<string> listRuneId = new List<string>();
    private List<string> originListRuneIDs = new List<string>();

    public void setData(int uType, int uLv, ISFSObject obj, bool isLocked = false)
    {
        _myType = uType;

        var sfsObject = RuntimeCenterData.GATE.GetSFSObject((UnitManager.getID(uType, uLv)).ToString());
        // Gate IDs group by hundreds, so integer division yields the family, e.g. 203 / 100 = 2,
        // which is compared with the GATE_ID values; an unmatched family leaves the name text
        // unchanged.
        switch (sfsObject.GetInt("id") / 100)
        {
            case (int)GATE_ID.GATE_STELL:
                gateName.text = new NameStellGateLanguage().getText();
                break;
            case (int)GATE_ID.GATE_THORN:
                gateName.text = new NameThornGateLanguage().getText();
                break;
            case (int)GATE_ID.GATE_MAGIC:
                gateName.text = new NameMagicGateLanguage().getText();
                break;
            case (int)GATE_ID.GATE_WONDER:
                gateName.text = new NameMiracleGateLanguage().getText();
                break;
        }
        gateLv.text = new LvLanguage().getText() + uLv;

        var prefab_Path = "Prefabs/Buildings/Gate/" + uType + "/UI_Gate_" + uType;
        GameObject gateModel = ResourceManager.createGameObject(prefab_Path);
        new SetParentJob(gateModel.transform, gateImage.transform).exe();
        gateModel.transform.localScale = Vector3.one*0.8f;
        gateModel.transform.localPosition = Vector3.zero;

        if (!isLocked)
        {
            btnChoice.interactable = true;
            btnChoice.onClick.AddListener(() => { onBtnChooseGate(obj); });
            unlockString.gameObject.SetActive(false);
        }
        else
        {
            btnChoice.interactable = false;
            unlockString.gameObject.SetActive(true);
            unlockString.text = BuildingManager.getUnlockText(obj.GetInt("hq_lv"));
        }
        btnInfo.onClick.AddListener(() => {onBtnInfoGate(obj);});
    }

    public void onBtnChooseGate(ISFSObject o)
    {
        SoundEffectController.spawn0(SoundType.Button);
        var newBuildingId = o.GetInt("bi");
        var currentBuildingId = gateDialog.bId;
        var newLevel = o.GetInt("bl");
        // Only a different building ID triggers the change request; picking the current gate just
        // closes the dialog.
        if (currentBuildingId != newBuildingId)
        {
            HomeSceneController.instance.clientChangeGate(currentBuildingId, newBuildingId, newLevel);
        }
        gateDialog.closeDialog(gateDialog.gameObject);
    }

    public void onBtnInfoGate(ISFSObject o)
    {
        SoundEffectController.spawn0(SoundType.Button);
        GameObject go = Instantiate(prefab_Info);
        new SetParentJob(go.transform, gateDialog.ParentPanel.transform).exe();
        go.transform.localScale = Vector3.one;
        go.name = "GateInfoItem";
        go.transform.localPosition = Vector3.zero;
        go.GetComponent<GateInfoDialog>().btnBack.onClick.AddListener(() => {onBtnBack(go);});
        gateDialog.content.SetActive(false);
        gateDialog.ParentPanel.transform.Find("TitleText").gameObject.SetActive(false);
        // Taken before the info dialog receives this item, so any edit to listRuneId made there
        // shows up as a difference on back.
        prepareListID();
        
        GateInfoDialog item = go.GetComponent<GateInfoDialog>();
        item.btnBack.onClick.AddListener(() => {onBtnBack(go);});
        item.gateItem = this;
        item.setData(o);
    }

    public void onBtnBack(GameObject go)
    {
        SoundEffectController.spawn0(SoundType.Button2);
        gateDialog.content.SetActive(true);
        gateDialog.ParentPanel.transform.Find("TitleText").gameObject.SetActive(true);
        checkSendOrNot();
        Destroy(go);
    }

    private void prepareListID()
    {
        listRuneId.Clear();
        originListRuneIDs.Clear();
        ISFSArray arrs = RuneManager.getRunesByUnit(_myType, _myRuneClass);
        // Walks the array from last to first and adds each UUID to both lists, so they start
        // identical.
        for (int i = arrs.Count - 1; i >= 0; i--)
        {
            ISFSObject o = arrs.GetSFSObject(i);
            listRuneId.Add(o.GetUtfString(GameDefine.Rune.R_UUID_STRING));
            originListRuneIDs.Add(o.GetUtfString(GameDefine.Rune.R_UUID_STRING));
        }
    }

    private void checkSendOrNot()
    {
        if (checkDifference())
        {
            // Sends the whole current list rather than a delta, then clears both lists so a later
            // check in OnDestroy finds them equal and does not send again.
            GlobalService.runeUnitAdd(listRuneId.ToArray(), _myType, (int)_myRuneClass);
            listRuneId.Clear();
            originListRuneIDs.Clear();
        }
    }

    private bool checkDifference()
    {
        if (originListRuneIDs.Count != listRuneId.Count)
        {
            return true;
        }
        else
        {
            return isSame();
        }
    }
    
    /// <summary>
    /// Returns true when a difference is found, meaning some ID in listRuneId is missing from the
    /// snapshot. With equal counts, [a,c] against [a,b] returns true, while a reordered [b,a]
    /// returns false, and so does [a,a] against [a,b].
    /// </summary>
    private bool isSame()
    {
        for (var i = 0; i < listRuneId.Count; i++)
        {
            var b = originListRuneIDs.Contains(listRuneId[i]);
            if (!b)
            {
                return true;
            }
        }
        return false;
    }

    void OnDestroy()
    {
        // Sends rune edits that are still pending if the item is destroyed without going back.
        // When the lists are empty it sends nothing.
        checkSendOrNot();
    }
}
