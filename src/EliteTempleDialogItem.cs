/*
 * One card in the elite temple list. Start fills any unassigned reference by looking up named
 * children and registers extension handlers when connected. EliteTempleDialog then calls loadUnit
 * to spawn the unit model under troopImageAnchor and setItemData to show the price and button
 * state. Unity runs Start later than the creating code that calls these two methods, so the fields
 * they use must already be assigned in the prefab.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Sfs2X.Entities.Data;
using System;
using Obdemex.Xml;
using TMPro;

public class EliteTempleDialogItem : RisingMonoBehaviour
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

    [Header("---------------------------------")]
    [Header("Runtime variables.")]
    [Header("---------------------------------")]
    public int buildingLevel;

	public ISFSObject troopupgradeJsonO;

    /// <summary>
    /// The body is empty, so these calls only mark which reference was missing and change nothing
    /// at run time.
    /// </summary>
    void logRequiredComponent(string component)
    {
    }

    void Start()
    {
        if (isConnected)
        {
            addExtensionResponseHandler();
        }

        // Each fallback below searches by child name and throws if that child or component is
        // missing.
        if (this.myTransform == null)
        {
            this.myTransform = this.transform.GetComponent<RectTransform>();
            this.logRequiredComponent("myTransform");
        }

        if (this.GoldCostText == null)
        {
            this.GoldCostText = this.myTransform.Find("GoldCost").GetComponent<TextMeshProUGUI>();
            this.logRequiredComponent("GoldCostText");
        }

        if (this.troopImageAnchor == null)
        {
            this.troopImageAnchor = this.transform.Find("TroopImage").transform;
            this.logRequiredComponent("troopImageAnchor");
        }

        if (this.UnlockString == null)
        {
            this.UnlockString = this.myTransform.Find("UnlockString").GetComponent<Text>();
            this.logRequiredComponent("UnlockString");
        }

        
        if (this.btnChooseUnit == null)
        {
            this.btnChooseUnit = this.myTransform.Find("Buttonchoice").GetComponent<Button>();
            this.logRequiredComponent("this.btnChooseUnit");
        }

        if (this.btnChooseUnitImage == null)
        {
            // Comes from btnChooseUnit, so this check must stay after the one that resolves that
            // button.
            this.btnChooseUnitImage = this.btnChooseUnit.GetComponent<Image>();
            this.logRequiredComponent("this.btnChooseUnitImage");
        }

        if (this.Upgrading == null)
        {
            this.Upgrading = this.myTransform.Find("Upgrading").GetComponent<Button>();
            this.logRequiredComponent("this.Upgrading");
        }

        if (this.ButtonInfo == null)
        {
            this.ButtonInfo = this.myTransform.Find("ButtonInfo").GetComponent<Button>();
            this.logRequiredComponent("this.ButtonInfo");
        }
    }

    /// <summary>
    /// The coroutine runs on this card, so destroying the card stops a load that is still in
    /// progress.
    /// </summary>
    public void loadUnit(int type)
    {
       StartCoroutine(this.loadUnit(type,this.troopImageAnchor));
    }

    public void setItemData(int itemID,int _type, int lv, ISFSObject itemJsonO, ISFSObject itemJson1)
    {
        // The price is up_cost from the next-level entry. It is formatted, then wrapped in a red
        // rich-text color tag when SmartFoxConnection.isEnoughPowerStone reports that the player
        // cannot afford it.
        int itemUpgradeCost = itemJson1.GetInt("up_cost");
        string stringCost = GameUtils.formatNumber(itemUpgradeCost);
        this.GoldCostText.text = String.Format(!SmartFoxConnection.isEnoughPowerStone(itemUpgradeCost) ? "<color=red>{0}</color>" : "{0}", stringCost);
        
        this.btnChooseUnitImage.sprite = this.cardElite;

        // The card ends with the price shown, the button usable with the cardElite sprite, and
        // UnlockString and Upgrading hidden.
        this.GoldCostText.gameObject.SetActive(true);
        this.UnlockString.gameObject.SetActive(true);
        this.btnChooseUnit.interactable = true;
        this.UnlockString.gameObject.SetActive(false);
        this.btnChooseUnitImage.sprite = this.cardElite;
        this.Upgrading.gameObject.SetActive(false);
    }

    /// <summary>
    /// Checks once per frame until PrefabControllerV2 has the prefab, then places a copy under
    /// parent at 1.5 times scale. If the prefab never arrives, the loop runs until the card is
    /// destroyed.
    /// </summary>
    IEnumerator loadUnit(int type, Transform parent)
    {
        String path = UnitManager.getPrefabPathByType(type, true, true, false);
        PrefabDefine def = PrefabControllerV2.instance.loadPrefab(path, true);
        while(def.prefab == null)
        {
            yield return null;
        }
        GameObject go = Instantiate(def.prefab);
        Transform unitTransform = go.transform;
        new SetParentJob(unitTransform, parent, false, false).exe();
        unitTransform.localScale = Vector3.one * 1.5f;
    }
}
