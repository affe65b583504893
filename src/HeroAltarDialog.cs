/*
 * Lists the heroes a building can use. setData(int) stores the building ID, and setBuildingData
 * resolves the building's army type. It then adds one HeroAltarDialogItem row per hero, creating
 * the unlocked heroes first and the locked ones after.
 */
using Sfs2X.Entities.Data;
using UnityEngine;
using UnityEngine.UI;
using System;

public class HeroAltarDialog : BaseDialog {
    public GameObject ParentPanel;
    public GameObject content;
    public GameObject prefab_HeroItem;
    public Text title;
    private int bId;

    public void setData(int _bId)
    {
        bId = _bId;
        setBuildingData();
    }

    public void setBuildingData()
    {
        title.text = new TitleChooseHeroLanguage().getText();
        var type = UnitManager.getArmyTypeByBuilding(bId);

        var o = HeroManager.getUnlockHeroes(type);
        setData(o);

        var o1 = HeroManager.getLockHeroes(type);
        setData(o1, true);
    }

	public void setData(ISFSObject o, bool isLocked = false)
	{
	    // Each key is a hero ID in text form parsed by Int32.Parse, so a non-numeric key throws
	    // FormatException. Its int array goes to the row unchanged, together with the key itself.
	    foreach (var k in o.GetKeys())
	    {
            int heroID = Int32.Parse(k);
            var items = o.GetIntArray(k);
            GameObject first_Hero = Instantiate(prefab_HeroItem);
            new SetParentJob(first_Hero.transform, content.transform).exe();
            first_Hero.transform.localScale = Vector3.one;

            first_Hero.GetComponent<HeroAltarDialogItem>().setData(ParentPanel, bId, heroID, k, items, isLocked);
        }
	}

	public void clickOn(GameObject go)
	{
		if ("CloseButton".Equals(go.name)) {
			SoundEffectController.spawn0 (SoundType.Button2);
			closeDialog (this.gameObject);
		}
	}
}
