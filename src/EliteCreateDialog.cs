/*
 * Shows the summon panel for an elite unit. setData compares the unit's current stat record with
 * the record for the next ID, fills the stat texts with current values plus green deltas, and
 * works out the power-stone price and its diamond equivalent. It also sets the shortage flags and
 * the cost fields that clickOn reads later, so it must run before any button is pressed. clickOn
 * sends a press down the normal or instant path, either of which may open another dialog on the
 * overlay canvas, then destroys dialog_parent.
 */
using Com.Raltero.LanguageManager;
using Sfs2X.Entities.Data;
using UnityEngine;
using UnityEngine.UI;

public class EliteCreateDialog : MonoBehaviour
{
    /// <summary>
    /// clickOn destroys this after either button press, so whoever creates the dialog must assign
    /// it.
    /// </summary>
    [HideInInspector]
    public GameObject dialog_parent;

    [Header("Right Info")]
    public TextPic text_Matk;
    public TextPic text_Ratk;
    public TextPic text_Am;
    public GameObject img_Health;

    public Text text_MatkSize;
    public Text text_RatkSize;
    public Text text_HealthSize;
    public Text text_AmSize;
    public Text text_XPSize;

    [Header("Language")]
    public Text text_Title;
    public Text text_Instant;
    public Text text_Upgrade;
    public Text text_RatkTitle;
    public Text text_MatkTitle;
    public Text text_HealthTitle;
    public Text text_AmTitle;
    public Text text_XPName;
    public Text text_UnitName;
    public Text text_UnitNextLevel;
    public Text text_UnitLevel;

    [Header("Top N Left Info")]
    public Image image_Unit;

    [Header("Upgrade Panel")] 
    public GameObject go_InstantCost;
    public GameObject go_InstantButton;
    public GameObject go_PowerStoneCost;
    public GameObject go_UpgradeButton;

    //building component
    public BuildingV2 building;

    /// <summary>
    /// Reads the scene singleton on every access and stores nothing.
    /// </summary>
    [HideInInspector]
    public HomeSceneController homeController
    {
        get { return HomeSceneController.instance; }
    }

    /// <summary>
    /// setData sets these flags when the player cannot pay. They decide both the cost colours and
    /// which follow-up dialog a button press opens.
    /// </summary>
    bool notEnoughDiamond;
    bool notEnoughPowerStone;
    /// <summary>
    /// Power stones still needed, which is the cost minus the stock: a cost of 500 with 320 held
    /// gives 180. The value goes negative when the player has enough, but it is only used when
    /// notEnoughPowerStone is set.
    /// </summary>
    public int missPowerStone = 0;
    private int unitType;
    /// <summary>
    /// The record passed to setData; handleUpgradeNormal reads its id again to build the create
    /// request.
    /// </summary>
    private ISFSObject data;

    /// <summary>
    /// Diamond price of the power-stone cost, shown on the instant button and passed to the instant
    /// dialog.
    /// </summary>
    int instantCost = 0;

    public void setData(ISFSObject o)
    {
        text_RatkTitle.text = new RangedATKLanguage().getText();
        text_HealthTitle.text = new HealthLanguage().getText();
        text_MatkTitle.text = new MeleeATKLanguage().getText();
        text_XPName.text = new NoteInfoEXP().getText();
        
        text_Title.text = new TitleTempleEliteCreate().getText();
        text_Instant.text = new TextInstant().getText();
        text_Upgrade.text = new TextSummon().getText();

        data = o;
        // The next level is taken to be ID + 1, and both records are fetched from the unit table
        // by the ID's decimal string, so both IDs must be present there for the stat reads below.
        int ID = o.GetInt("id");
        int idCurrent = ID;

        int levelCurrent = UnitManager.getLv(idCurrent);
        unitType = UnitManager.getType(ID);
        
        int idNextLevel = idCurrent + 1;
        int levelNextLevel = UnitManager.getLv(idNextLevel);
        
        var infoCurrent = RuntimeCenterData.UNIT.GetSFSObject(idCurrent+"");
        var infoNextLv = RuntimeCenterData.UNIT.GetSFSObject(idNextLevel+"");
        
        string path = UnitManager.getPrefabPath(ID, true, true);
        // The preview model is created with no parent, then moved under image_Unit and enlarged
        // 1.8 times.
        GameObject go = ResourceManager.createGameObject(path, null);
        new SetParentJob(go.transform, image_Unit.transform,false,false).exe();
        go.transform.localScale = Vector3.one * 1.8f;

        //cur lv ~ miss lv
        
        
        //update stat
        int curMagicArmor = infoCurrent.GetInt("magic_damage_barrier"); 
        int curDBarrier = infoCurrent.GetInt("damage_barrier");
        
        int curMAtk= infoCurrent.GetInt("melee_atk");
        int curRatk = infoCurrent.GetInt("ranged_atk");
        
        int curHP = infoCurrent.GetInt("hp");
        int curArmor = infoCurrent.GetInt("armor");
        
        
        //next lv ~ bonus stat by miss in next lv

        int missDBarrier =infoNextLv.GetInt("damage_barrier") - curDBarrier;
        // Each miss value is the next-level stat minus the current one: melee 40 now and 52 next
        // gives 12, shown as +12.
        int missMagicArmor = infoNextLv.GetInt("magic_damage_barrier")- curMagicArmor;
        
        int missMAtk= infoNextLv.GetInt("melee_atk")- curMAtk;
        int missRatk = infoNextLv.GetInt("ranged_atk")- curRatk;
        
        int missHP = infoNextLv.GetInt("hp")- curHP;
        int missArmor = infoNextLv.GetInt("armor")- curArmor;
        
        // The ID lists choose the icon markup and the defence stat for the third row; each list
        // pairs a four-digit ID with the same ID plus 100000. For an ID in none of the lists, the
        // ranged row, the third row, its title and the icons keep whatever they held before, while
        // the melee and health rows below are always filled.
        if (ID == 2200 || ID == 2300 || ID == 2400 || ID == 3400 || ID == 4400 || ID == 1400
            || ID == 102200 || ID == 102300 || ID == 102400 || ID == 103400 || ID == 104400 || ID == 101400)
        {
            text_Matk.text = "&mma;";
            text_Ratk.text = "&mra;";
            text_Am.text = "&ms;";

            text_AmTitle.text = new MagicArmorLanguage().getText();

            setData2Text(text_RatkSize, curRatk, missRatk);
            setData2Text(text_AmSize, curMagicArmor, missMagicArmor);
        }
        else if (ID == 1600 || ID == 101600)
        {
            text_Matk.text = "&a;";
            text_Ratk.text = "&ra;";
            text_Am.text = "&db;";

            text_AmTitle.text = new DamageBarrierLanguage().getText();

            setData2Text(text_RatkSize, curRatk, missRatk);
            setData2Text(text_AmSize, curDBarrier, missDBarrier);
        }
        else if (ID == 3200 || ID == 4200 || ID == 103200 || ID == 104200)
        {
            text_Matk.text = "&a;";
            text_Ratk.text = "&ra;";
            text_Am.text = "&ms;";

            text_AmTitle.text = new MagicArmorLanguage().getText();

            setData2Text(text_RatkSize, curRatk, missRatk);
            setData2Text(text_AmSize, curMagicArmor, missMagicArmor);
        }
        else if (ID == 1100 || ID == 1200 || ID == 1300 || ID == 2100 || ID == 3100 || ID == 3300 || ID == 4100 || ID == 4300 || ID == 3600 || ID == 2600
            || ID == 101100 || ID == 101200 || ID == 101300 || ID == 102100 || ID == 103100 || ID == 103300 || ID == 104100 || ID == 104300 || ID == 103600 || ID == 102600)
        {
            text_Matk.text = "&a;";
            text_Ratk.text = "&ra;";
            text_Am.text = "&p;";

            text_AmTitle.text = new ArmorLanguage().getText();

            setData2Text(text_RatkSize, curRatk, missRatk);
            setData2Text(text_AmSize, curArmor, missArmor);
        }

        setData2Text(text_MatkSize, curMAtk, missMAtk);
        setData2Text(text_HealthSize, curHP, missHP);
        
        BaseLanguageAdapter adapter2 = UnitNameResolver.resolve(ID);
        if (adapter2!=null)
        {
            text_UnitName.text = adapter2.getText();
        }
        
        text_UnitLevel.text = new LvLanguage().getText() + levelCurrent;
        text_UnitNextLevel.text = new LvLanguage().getText() + levelNextLevel;
        
        // The XP shown is the next-level record's xp value itself, not a difference.
        text_XPSize.text = "+ " + infoNextLv.GetInt("xp");
        
        int powerstone_cost = infoNextLv.GetInt("up_cost");
        // The diamond price is derived from the next level's up_cost; the connected user's stock
        // is read only to compute missPowerStone.
        instantCost = GameUtils.exchangeRes2Diamond(ResourceType.powerstone, powerstone_cost);

        var currentPowerStone = UserController.getUserPowerStone(SmartFoxConnection.getConnection().MySelf);
        missPowerStone = powerstone_cost - currentPowerStone;
        if (!SmartFoxConnection.isEnoughPowerStone(powerstone_cost))
        {
            notEnoughPowerStone = true;
        }

        if (!SmartFoxConnection.isEnoughDiamond(instantCost))
        {
            notEnoughDiamond = true;
        }
        
        
        setUpgradeInfo(powerstone_cost);
    }

    /// <summary>
    /// size 120 with extend 15 gives "120  &lt;color=#29FF00FF&gt;+15&lt;/color&gt;", while extend
    /// 0 gives "120 " with a trailing space.
    /// </summary>
    private void setData2Text(Text component, int size, int extend, bool isPercent = false)
    {
        if (extend == 0)
            component.text = string.Format("{0} {1}", size.ToString(), isPercent ? "%" : string.Empty);
        else
            component.text = string.Format("{0}{2}  <color=#29FF00FF>+{1}{2}</color>", size.ToString(),
                extend.ToString(), isPercent ? "%" : string.Empty);
    }

    /// <summary>
    /// Routing depends on the pressed object's name, so renaming the buttons makes them do nothing.
    /// Follow-up dialogs are parented to the overlay canvas, not to this dialog, so destroying
    /// dialog_parent right after does not remove them.
    /// </summary>
    public void clickOn(GameObject go)
    {
        SoundEffectController.spawn0(SoundType.Button);

        if ("UpgradeButton".Equals(go.name))
        {
            handleUpgradeNormal();
            Destroy(dialog_parent);
        }
        else if ("InstantButton".Equals(go.name))
        {
            handleInstant();
            Destroy(dialog_parent);
        }
    }

    #region upgrade

    /// <summary>
    /// When the player is short of power stones, they are offered to pay the shortfall in diamonds.
    /// Otherwise the unit type is worked out again from the stored record and the create request
    /// goes through the home scene controller.
    /// </summary>
    private void handleUpgradeNormal()
    {
        if (notEnoughPowerStone)
        {
            CreateEliteSpendDiamondDialogAdapter adapter = new CreateEliteSpendDiamondDialogAdapter(unitType,missPowerStone,ResourceType.powerstone);
            SpendDiamondDialog.static_Show(adapter,OverlayCanvasController.getIns().transform);
        }
        else
        {
            int ID = data.GetInt("id");
            int UnitType = UnitManager.getType(ID);
            homeController.clientCreateElite(UnitType);
        }
    }
    
    

    #endregion

    #region INSTANT

    /// <summary>
    /// A diamond shortage opens the get-more-diamonds dialog; otherwise the instant dialog receives
    /// the unit type and the diamond price to confirm.
    /// </summary>
    private void handleInstant()
    {
        if (notEnoughDiamond) GetMoreDiamondDialog.static_show(OverlayCanvasController.getIns().transform);
        else
        {
            EliteCreateInstantDialogAdapter adapter1 = new EliteCreateInstantDialogAdapter(unitType,instantCost);
            InstantDialog.static_Show(adapter1,OverlayCanvasController.getIns().transform);
        }
    }
    #endregion

    public void setUpgradeInfo(int powerstoneCost = 0)
    {
        setColorUpgrade(powerstoneCost);
        setColorInstant();
    }
    
    /// <summary>
    /// Red marks a cost the player cannot pay and white one they can; the label then shows the cost
    /// number.
    /// </summary>
    private void setColorUpgrade(int powerstoneCost)
    {
        if (notEnoughPowerStone)
        {
            go_PowerStoneCost.GetComponent<Text>().color = Color.red;
        }
        else
        {
            go_PowerStoneCost.GetComponent<Text>().color = Color.white;
        }
        go_PowerStoneCost.GetComponent<Text>().text = powerstoneCost.ToString();
    }

    private void setColorInstant()
    {
        if (notEnoughDiamond)
        {
            go_InstantCost.GetComponent<Text>().color = Color.red;
        }
        else
        {
            go_InstantCost.GetComponent<Text>().color = Color.white;
        }
        go_InstantCost.GetComponent<Text>().text = instantCost.ToString();
    }
}
