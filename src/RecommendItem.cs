/*
 * Renders one recommendation row and acts on it when clicked. setData fills the upgrade text,
 * resource text and icon according to the recommendation's kind, striping rows by index. A click
 * moves the camera to the related building (the forge for hero items, the academy for units and
 * spells, otherwise the building itself), opens the matching upgrade dialog and closes the
 * recommendation dialog.
 */
using Sfs2X.Entities.Data;
using UnityEngine;
using UnityEngine.UI;

public class RecommendItem : MonoBehaviour
{
    public TextPic textUpgrade;
    public TextPic textResource;
    public Image icon;
    public Button button;
    public Image bg;

    private RecommendObject o;
    private int id;

    public void setData(RecommendObject o, int index)
    {
        this.o = o;
        this.id = o.recommendid;
        switch (this.o.type)
        {
            case RecommendType.building:
                setDataBuilding();
                break;
            case RecommendType.unit:
                setDataUnit();
                break;
            case RecommendType.spell:
                setDataSpell();
                break;
            case RecommendType.heroitem:
                setDataHeroItem();
                break;
        }
        // Rows at odd indices show the background, so rows alternate. Each call adds another click
        // listener to the button.
        bg.enabled = !(index % 2 == 0);
        button.onClick.AddListener(() =>
        {
            onClick();
        });
    }

    private void setDataBuilding()
    {
        int type = BuildingManager.getBuildingType(id);
        textUpgrade.text = string.Format("<size=12>Upgrade</size> {0} <size=12>to</size> lv.{1}",
            BuildingManager.getBuildingName(id, type), o.recommendlevel);
        textResource.text = string.Format("{0}", o.resource);
        string typeName = BuildingManager.getBuildingTypeName(type);
        int buildingType = BuildingManager.getBuildingType(id);
        string localResName = string.Empty;
        // For the DEF_TOWER, DEF_GATE, COLUSSUS and DEF_CAMP types, the sprite name adds the last
        // digit of the id, so id 1203 gives the type name plus "_3".
        if (buildingType == (int)BuildingType.DEF_TOWER
            || buildingType == (int)BuildingType.DEF_GATE
            || buildingType == (int)BuildingType.COLUSSUS
            || buildingType == (int)BuildingType.DEF_CAMP)
        {
            localResName = typeName + "_" + id % 10;
        }
        else
        {
            localResName = typeName;
        }
        icon.sprite = HQUnlockAtlas.getBuildingSprite(localResName);
    }

    private void setDataUnit()
    {
        // Unit and spell names are resolved from the id times 100, so troop type 12 resolves 1200;
        // spells also use that number as their sprite name.
        string name = UnitNameResolver.resolve(id * 100).getText();
        textUpgrade.text = string.Format("<size=12>Upgrade</size> {0} <size=12>to</size> lv.{1}", name, o.recommendlevel);
        textResource.text = string.Format("{0}", o.resource);
        icon.sprite = HQUnlockAtlas.getHeadSprite(id);
    }

    private void setDataSpell()
    {
        string name = UnitNameResolver.resolve(id * 100).getText();
        textUpgrade.text = string.Format("<size=12>Upgrade</size> {0} <size=12>to</size> lv.{1}", name, o.recommendlevel);
        textResource.text = string.Format("{0}", o.resource);
        icon.sprite = HQUnlockAtlas.getBuildingSprite((id * 100).ToString());
    }

    private void setDataHeroItem()
    {
        string itemId = id.ToString();
        int heroId = HeroManager.getHeroID(itemId);
        string itemName = RuntimeCenterData.ITEM.GetSFSObject(itemId).GetUtfString("name");
        int rare = HeroManager.getItemRare(itemId);
        string strCond = string.Empty;
        // recommendlevel holds the item's current level here; at level 5 the target shown is the
        // next rare, otherwise the next level, so level 3 shows "lv.4".
        if (o.recommendlevel == 5)
        {
            strCond = string.Format("rare.{0}", rare + 1);
        }
        else
        {
            strCond = string.Format("lv.{0}", o.recommendlevel + 1);
        }
        // The item id must have at least five characters, since its first five form the hero token
        // in the upgrade text.
        string localHeroResName = itemId.Substring(0, 5);
        textUpgrade.text = string.Format("<size=12>Upgrade</size> &{0};         <size=12>to</size> {1}", localHeroResName, strCond);
        textResource.text = string.Format("{0}", o.resource);
        icon.sprite = HQUnlockAtlas.getHeadSprite(heroId);
    }

    public void onClick()
    {
        // The camera moves before the dialog opens, and the recommendation dialog is closed last
        // whichever branch runs.
        BuildingV2 building = getBuildingV2();
        moveCamera2Building(building);
        switch (o.type)
        {
            case RecommendType.heroitem:
                building = HomeSceneController.instance.forge;
                openUpgradeForgeDialog(building);
                break;
            case RecommendType.spell:
                building = HomeSceneController.instance.academy;
                openUpgradeSpellDialog(building);
                break;
            case RecommendType.unit:
                building = HomeSceneController.instance.academy;
                openUpgradeUnitDialog(building);
                break;
            default:
                // For buildings, the resolver is only constructed with the building; the instance
                // is not kept.
                new BuildingUpgradeDialogResolver(building);
                break;
        }
        RecommendDialog.getIns().closeDialog();
    }

    private void openUpgradeUnitDialog(BuildingV2 building)
    {
        // Converts to the research id of the current level: troop type 12 recommended for level 4
        // gives 1203. The second argument is true for units and false for spells.
        int researchId = id * 100 + o.recommendlevel - 1;
        AcademyDialog dialog = ShowDialogController.showAcademyResearchDialog(building, true, researchId);
    }

    private void openUpgradeSpellDialog(BuildingV2 building)
    {
        int researchId = id * 100 + o.recommendlevel - 1;
        AcademyDialog dialog = ShowDialogController.showAcademyResearchDialog(building, false, researchId);
    }

    private void openUpgradeForgeDialog(BuildingV2 building)
    {
        ForgeDialog dialog = ShowDialogController.showForgeEquipmentDialog(building);
        // Opens the forge equipment dialog, then calls its onBtnUpgradeUnit with this item id.
        dialog.onBtnUpgradeUnit(id, false);
    }

    private BuildingV2 getBuildingV2()
    {
        BuildingV2 building;
        switch (o.type)
        {
            case RecommendType.heroitem:
                building = HomeSceneController.instance.forge;
                break;
            case RecommendType.spell:
                building = HomeSceneController.instance.academy;
                break;
            case RecommendType.unit:
                building = HomeSceneController.instance.academy;
                break;
            default:
                building = HomeSceneController.instance.getById(id);
                break;
        }
        return building;
    }

    private void moveCamera2Building(BuildingV2 building)
    {
        // Only the camera's x changes: it is the building's world position passed through
        // InverseTransformDirection, which applies the camera's rotation but not its position or
        // scale.
        Vector3 camPosition = MainCamera.getIns().myTransform.position;
        camPosition.x = MainCamera.getIns().myTransform.InverseTransformDirection(building.myTransform.position).x;
        MainCamera.getIns().myTransform.position = camPosition;
    }
}
