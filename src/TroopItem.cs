/*
 * Drives one entry in the troop list. loadData shows the unit's name, level, count and a model
 * that loads over time, and wires up the choose and info buttons. Choosing sends a change-unit
 * request only when the type differs from the one in use, then closes the troop dialog. Opening
 * info swaps the choose panel for a TroopInfoDialog and snapshots this unit's rune UUIDs into two
 * lists. Going back or destroying the item compares the two lists and sends the edited list to the
 * server when they differ.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Sfs2X.Entities.Data;
using UnityEngine;
using UnityEngine.UI;

public class TroopItem : MonoBehaviour
{    
    [Header("Text")]
    public Text             troopName;
    public Text             troopLv;
    public Text             troopCount;
    public Text             unlockString;
    [Header("Troop Image")]
    public Transform        troopImage;
    [Header("Button")]
    public Button           btnChooseTroop;
    public Button           btnInfo;

    [Header("Prefab")] 
    public GameObject prefab_Info;
    public GameObject prefab_Rune;

    [Header("TroopDialog")] 
    public TroopDialog troopDialog;

    public GameObject go_Loading;

    private int _myType;
    private int _myId;
    private RuneClass _myRuneClass;
    /// <summary>
    /// Working list of rune UUIDs, shared with TroopInfoDialog's rune choices; originListRuneIDs
    /// keeps the snapshot it is compared against.
    /// </summary>
    public List<String> listRuneId = new List<string>();
    private List<String> originListRuneIDs = new List<string>();
    private int bID;
    
    public void loadData(int uType, int uLv, bool isATK, int _bID, bool isLocked = false)
    {
        setData(uType, uLv, isATK, _bID, isLocked);
    }

    void setData(int uType, int uLv, bool isATK, int _bID, bool isLocked = false)
    {
        bID = _bID;
        // The concrete ID combines type and level, and the owned count is looked up for the attack
        // or the defence side.
        int ID = UnitManager.getID(uType, uLv);
        int count = UnitTotal.get(ID, isATK);

        bool elite1 = UnitManager.isEliteByID(ID);
        _myId = ID;
        _myType = uType;
        if (isATK)
            _myRuneClass = RuneClass.Attack;
        else
            _myRuneClass = RuneClass.Defense;

        StartCoroutine(loadUnit(uType, troopImage));

        int resolveID = uType * 100;

        BaseLanguageAdapter adapter2 = UnitNameResolver.resolve(resolveID);
        if (adapter2!=null)
        {
            troopName.text = adapter2.getText();
        }

        troopLv.text = new LvLanguage().getText() + uLv;
        troopCount.text = count + "x";

        // The chosen unit travels as a one-key object mapping the ID string to the count, which
        // onBtnChooseUnit parses back.
        ISFSObject count_object = SFSObject.NewInstance();
        count_object.PutInt(ID.ToString(), count);
        if (!isLocked)
        {
            btnChooseTroop.interactable = true;
            btnChooseTroop.onClick.AddListener(() => { onBtnChooseUnit(count_object); });
            unlockString.gameObject.SetActive(false);
        }
        else
        {
            btnChooseTroop.interactable = false;
            unlockString.gameObject.SetActive(true);
            unlockString.GetComponent<Text>().text = UnitManager.getUnlockText();

        }


        btnInfo.onClick.AddListener(() => { onBtnInfoUnit(); });
    }

    /// <summary>
    /// Checks once per frame until the prefab is available, showing the loading marker meanwhile,
    /// then parents a copy scaled 1.5 times under the given transform.
    /// </summary>
    IEnumerator loadUnit(int type, Transform parent)
    {
        var path = UnitManager.getPrefabPathByType(type, true,true,false);
        var def = PrefabControllerV2.instance.loadPrefab(path,true);
        go_Loading.SetActive(true);
        while (def.prefab == null)
        {
            yield return null;
        }
        go_Loading.SetActive(false);

        GameObject go = Instantiate(def.prefab);
        Transform unitTransform = go.transform;
        new SetParentJob(unitTransform,parent,false,false).exe();
        unitTransform.localScale = Vector3.one * 1.5f;
    }

    public void onBtnInfoUnit()
    {
        SoundEffectController.spawn0(SoundType.Button);

        GameObject go = Instantiate(prefab_Info);
        new SetParentJob(go.transform,troopDialog.ParentPanel.transform,false,false).exe();
        go.transform.localScale = Vector3.one;
        go.name = "TroopInfoItem";
        // The info panel takes the choose panel's position, and the choose panel and title stay
        // hidden until onBtnBack restores them.
        go.transform.localPosition = troopDialog.chooseTroopPanel.transform.localPosition;

        troopDialog.chooseTroopPanel.SetActive(false);
        troopDialog.ParentPanel.transform.Find("TitleText").gameObject.SetActive(false);
        // The snapshot must be taken before setData, which reads listRuneId to show the rune
        // choices.
        prepareListID();

        TroopInfoDialog ctr = go.GetComponent<TroopInfoDialog>();
        ctr.back.onClick.AddListener(() => { onBtnBack(go); });
        ctr.troopItem = this;
        ctr.setData(_myId, _myRuneClass);
    }


    public void onBtnChooseUnit(ISFSObject o)
    {
        SoundEffectController.spawn0(SoundType.Button);

        int currentUsingUnitID = UnitManager.instance.getUsingUnitID(bID);
        // Only the first key is read, which matches the one-key object built in setData.
        int unitId = int.Parse(o.GetKeys()[0]);
        int type = UnitManager.getType(unitId);

        if(currentUsingUnitID != unitId)
        {
            GlobalService.changeUnit(troopDialog.bId, type);
        }
        troopDialog.closeDialog(troopDialog.gameObject);
    }

    public void onBtnBack(GameObject go)
    {
        SoundEffectController.spawn0(SoundType.Button2);

        troopDialog.chooseTroopPanel.gameObject.SetActive(true);
        troopDialog.title.gameObject.SetActive(true);
        checkSendOrNot();
        Destroy(go);
    }

    void OnDestroy()
    {
        checkSendOrNot();
    }

    /// <summary>
    /// Both lists are cleared after a send. So when OnDestroy follows onBtnBack, both counts are
    /// zero and nothing is sent twice; the connection check skips the send once there is no
    /// connection.
    /// </summary>
    void checkSendOrNot()
    {
        if (SmartFoxConnection.getConnection() != null)
            if (checkDifference())
            {
                GlobalService.runeUnitAdd(listRuneId.ToArray(), _myType, (int) _myRuneClass);
                listRuneId.Clear();
                originListRuneIDs.Clear();
            }
    }

    /// <summary>
    /// Returns true when the counts differ or when some current UUID is missing from the snapshot.
    /// With equal counts, swapping rune a for rune c gives true, while a change of order alone
    /// gives false.
    /// </summary>
    bool checkDifference()
    {
        if (originListRuneIDs.Count != listRuneId.Count)
            return true;
        return isSame();
    }

    bool isSame()
    {
        for (int i = 0; i < listRuneId.Count; i++)
        {
            if (!originListRuneIDs.Contains(listRuneId[i]))
                return true;
        }
        return false;
    }

    void prepareListID()
    {
        listRuneId.Clear();
        originListRuneIDs.Clear();
        var runeArray = RuneManager.getRunesByUnit(_myType, _myRuneClass);
        // The rune array is walked from the end; the order does not affect the comparison, which
        // only checks membership.
        for (int i = runeArray.Count - 1; i >= 0; i--)
        {
            var rune = runeArray.GetSFSObject(i);
            listRuneId.Add(rune.GetUtfString(GameDefine.Rune.R_UUID_STRING));
            originListRuneIDs.Add(rune.GetUtfString(GameDefine.Rune.R_UUID_STRING));
        }
    }
}
