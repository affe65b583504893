/*
 * Fills one row of the hero choice list and builds its animated preview. setData shows the name
 * and power, starts loadHeroPrefab, and wires the choose and info buttons; locked rows cannot be
 * chosen. loadHeroPrefab waits for the hero body and the parts matching each slot's rarity, then
 * swaps the placeholder parts inside the model for them. The info button opens a HeroInfoDialog
 * over contentParent and hides its LowPanel and TitleText until back is pressed. Choosing a hero
 * not in use asks HomeSceneController to assign it and destroys the object above contentParent.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Sfs2X.Entities.Data;
using UnityEngine;
using UnityEngine.UI;

public class HeroAltarDialogItem : MonoBehaviour
{
    public GameObject go_HeroImage;
    
	public Text text_HeroName;
	public Text text_PowerLanguage;
	public Text text_PowerText;
	public GameObject go_InfoNew;
	public Text UnlockString;

	public Button btn_Choice;
	public Button btn_Info;
	public Transform myTransform;

    private int bId;
    private GameObject contentParent;
    public GameObject prefab_InfoHero;
	public GameObject go_Loading;

    public void setData(GameObject _contentParent, int _bId, int heroID, String key, int[] items, bool isLocked)
    {
        bId = _bId;
        contentParent = _contentParent;

        StartCoroutine(loadHeroPrefab(heroID));

        var heroName = HeroNameResolver.resolve(heroID);
        // A null resolver result leaves the name text as it was in the prefab.
        if (heroName != null)
        {
            text_HeroName.text = heroName.getText();
        }
        
        text_PowerLanguage.text = new HeroPowerLanguage().getText();
		text_PowerText.text = HeroManager.getPower(heroID,items).ToString ();

        // Always false, so the new badge is always hidden.
        var isNew = false;
        go_InfoNew.SetActive(isNew);

        if (!isLocked)
        {
            btn_Choice.interactable = true;
            btn_Choice.onClick.AddListener(() => { onBtnChooseHero(heroID); });
            UnlockString.gameObject.SetActive(false);
        }
        else
        {
            btn_Choice.interactable = false;
            UnlockString.gameObject.SetActive(true);
            UnlockString.text = UnitManager.getUnlockText();
        }

        btn_Info.onClick.AddListener(() => { onBtnInfoHero(heroID, items); });
    }

	public void onBtnInfoHero(int heroId, int[] items)
    {
        SoundEffectController.spawn0(SoundType.Button);

        // Looked up before the info view is added, then hidden along with TitleText so that only
        // the info view shows.
        var lowPanel = contentParent.transform.Find("LowPanel").gameObject;

        GameObject go = Instantiate(prefab_InfoHero);
        
        new SetParentJob(go.transform, contentParent.transform).exe();
        go.transform.localScale = Vector3.one;
        // onBtnBack finds the info view by this name in order to destroy it.
        go.name = "HeroInfoItem";
        go.transform.localPosition = Vector3.zero;

        var backButton = go.transform.Find("BackButton").GetComponent<Button>();
        backButton.onClick.AddListener(() => { onBtnBack(); });
		
		lowPanel.SetActive(false);
		contentParent.transform.Find("TitleText").gameObject.SetActive(false);
        
        var item = go.GetComponent<HeroInfoDialog>();
        // Same object that onBtnChooseHero destroys.
        item.dialog_parent = contentParent.transform.parent.gameObject;
        item.bId = bId;
        item.setData(heroId, items);
    }

	public void onBtnChooseHero(int heroId)
    {
        SoundEffectController.spawn0(SoundType.Button);
        var buildingId = bId;
        // When HeroManager reports the hero in use, a notice is shown and the dialog stays open.
        if (HeroManager.isHeroUsing(buildingId, heroId))
        {
            new HeroIsUsingNotifycationAdapter().show();
            return;
        }
        HomeSceneController.instance.clientChangeHero(heroId, buildingId);
        Destroy(contentParent.transform.parent.gameObject);
    }

    public void onBtnBack()
    {
        SoundEffectController.spawn0(SoundType.Button2);
        contentParent.transform.Find("LowPanel").gameObject.SetActive(true);
		contentParent.transform.Find("TitleText").gameObject.SetActive(true);
        Destroy(contentParent.transform.Find("HeroInfoItem").gameObject);
    }

	public IEnumerator loadHeroPrefab(int heroId)
	{
        var hero_rare = HeroManager.getRares(heroId);
        // Rarity keys are not in slot order: the weapon reads key 1, the accessory 2, the helmet 3
        // and the armor 4. The path folders, by contrast, are 0 weapon, 1 shield, 2 head and 3
        // body.
        var itemWeaponRare = hero_rare.GetInt((0 + 1) + "");
        var itemArmorRare = hero_rare.GetInt((1 + 3) + "");
        var itemHelmetRare = hero_rare.GetInt((1 + 2) + "");
        var itemAccessoryRare = hero_rare.GetInt((1 + 1) + "");

        var prefix = "UI_";
        var pathHero = "Prefabs/Hero/Hero" + heroId;
        var heroPrefabPath = pathHero + "/" + prefix + "Hero" + heroId;
        // Example: hero 101 with weapon rarity 2 loads Prefabs/Hero/Hero101/0/2/UI_Weapon;
        // sub-part paths differ only by the Sub prefix.
        var weaponPath = pathHero + "/" + 0 + "/" + itemWeaponRare + "/" + prefix + "Weapon";
        var shieldPath = pathHero + "/" + 1 + "/" + itemArmorRare + "/" + prefix + "Shield";
        var helmetPath = pathHero + "/" + 2 + "/" + itemHelmetRare + "/" + prefix + "Head";
        var accessoryPath = pathHero + "/" + 3 + "/" + itemAccessoryRare + "/" + prefix + "Body";

        var subWeaponPath = pathHero + "/" + 0 + "/" + itemWeaponRare + "/" + prefix + "SubWeapon";
        var subShieldPath = pathHero + "/" + 1 + "/" + itemArmorRare + "/" + prefix + "SubShield";
        var subHelmetPath = pathHero + "/" + 2 + "/" + itemHelmetRare + "/" + prefix + "SubHead";
        var subAccessoryPath = pathHero + "/" + 3 + "/" + itemAccessoryRare + "/" + prefix + "SubBody";

        var heroDef = PrefabControllerV2.instance.loadPrefab(heroPrefabPath, true);
        var weaponDef = PrefabControllerV2.instance.loadPrefab(weaponPath, true);
        var shieldDef = PrefabControllerV2.instance.loadPrefab(shieldPath, true);
        var helmetDef = PrefabControllerV2.instance.loadPrefab(helmetPath, true);
        var accessoryDef = PrefabControllerV2.instance.loadPrefab(accessoryPath, true);

        // The indicator stays on while this polls once per frame until all five required prefabs
        // are available; sub parts are awaited afterwards.
        go_Loading.SetActive(true);
		while (weaponDef.prefab == null || shieldDef.prefab == null || helmetDef.prefab == null || accessoryDef.prefab ==null || heroDef.prefab == null)
			yield return null;
        
        var go = Instantiate(heroDef.prefab);
        var go_Weapon = Instantiate(weaponDef.prefab);
        var go_Armor = Instantiate(shieldDef.prefab);
        var go_Helmet = Instantiate(helmetDef.prefab);
        var go_Accessory = Instantiate(accessoryDef.prefab);
	    
        var parent = go.transform.Find("Parent");
        
        // Stripping the (Clone) suffix makes instance names match the placeholder names in str,
        // which the rebuild below relies on.
        go.name = go.name.Replace("(Clone)", string.Empty);
        go_Weapon.name = go_Weapon.name.Replace("(Clone)", string.Empty);
        go_Armor.name = go_Armor.name.Replace("(Clone)", string.Empty);
        go_Helmet.name = go_Helmet.name.Replace("(Clone)", string.Empty);
        go_Accessory.name = go_Accessory.name.Replace("(Clone)", string.Empty);
        
        GameObject go_SubWeapon = null;
	    // A sub part is loaded only when the model has a matching placeholder under Parent, so lgo
	    // holds null only for slots the model lacks.
	    if (parent.Find(prefix+"SubWeapon"))
	    {
	        var subWeaponDef = PrefabControllerV2.instance.loadPrefab(subWeaponPath, true);
	        while (subWeaponDef.prefab == null)
		        yield return null;
	        
            go_SubWeapon = Instantiate(subWeaponDef.prefab);
            go_SubWeapon.name = go_SubWeapon.name.Replace("(Clone)", string.Empty);
        }
        
	    GameObject go_SubArmor = null;
        if (parent.Find(prefix+"SubShield"))
	    {
	        var subShieldDef = PrefabControllerV2.instance.loadPrefab(subShieldPath, true);
	        while (subShieldDef.prefab == null)
                yield return null;
	        
	        go_SubArmor = Instantiate(subShieldDef.prefab);
            go_SubArmor.name = go_SubArmor.name.Replace("(Clone)", string.Empty);
        }
        
	    GameObject go_SubHelmet = null;
        if (parent.Find(prefix+"SubHead"))
	    {
	        var subHelmetDef = PrefabControllerV2.instance.loadPrefab(subHelmetPath, true);
	        while (subHelmetDef.prefab == null)
                yield return null;
	        
	        go_SubHelmet = Instantiate(subHelmetDef.prefab);
	        go_SubHelmet.name = go_SubHelmet.name.Replace("(Clone)", string.Empty);
        }
        
	    GameObject go_SubAccessory = null;
        if (parent.Find(prefix+"SubBody"))
	    {
	        var subAccessoryDef = PrefabControllerV2.instance.loadPrefab(subAccessoryPath, true);
	        while (subAccessoryDef.prefab == null)
                yield return null;
	        
	        go_SubAccessory = Instantiate(subAccessoryDef.prefab);
	        go_SubAccessory.name = go_SubAccessory.name.Replace("(Clone)", string.Empty);
        }

	    go_Loading.SetActive(false);
	    
        // custom hierarchy
	    var arr = new ArrayList();
        // str and lgo are parallel: the placeholder named at an index in str is replaced by the
        // object at the same index in lgo.
        var str = new List<string>
        {
            prefix+"Weapon",
            prefix+"Shield",
            prefix+"Head",
            prefix + "Body",
            prefix + "SubWeapon",
            prefix +"SubShield",
            prefix + "SubHead",
            prefix + "SubBody"
        };
        var lgo = new List<GameObject>
        {
            go_Weapon,
            go_Armor,
            go_Helmet,
            go_Accessory,
            go_SubWeapon,
            go_SubArmor,
            go_SubHelmet,
            go_SubAccessory
        };
        // Builds arr as the new child order, where each placeholder becomes its loaded part at the
        // same position and other children stay. Destroy takes effect at the end of the frame, so
        // childCount and GetChild(i) do not shift during the loop.
        for (var i = 0; i < parent.childCount; i++)
	    {
	        var index = str.IndexOf(parent.GetChild(i).gameObject.name);
	        if (index>=0)
	        {
	            // Not null here, since a sub part exists exactly when its placeholder does.
	            arr.Insert(i, lgo[index]);
	            Destroy(parent.GetChild(i).gameObject);
	        }
	        else
            {
                arr.Insert(i, parent.GetChild(i).gameObject);
            }
        }

        for (var i = 0; i < arr.Count; i++)
        {
            var item = arr[i] as GameObject;
            // Only loaded parts need reparenting, because kept children are already under Parent.
            // SetSiblingIndex(i) then puts every entry back at its original position.
            if (str.Contains(item.name))
            {
                new SetParentJob(item.transform, parent).exe();
            }
            item.transform.SetSiblingIndex(i);
        }

        new SetParentJob(go.transform, go_HeroImage.transform).exe();
        go.transform.localScale = Vector3.one * 0.3f;
        go.transform.GetComponent<RectTransform>().pivot = Vector2.one * 0.5f;
        // Pivot centered and position zeroed so the model sits at the middle of go_HeroImage.
        go.transform.localPosition = Vector3.zero;

        // Started only after the parts are in place, so the animator is assigned against the
        // rebuilt hierarchy.
        StartCoroutine(resetAnimator(go, heroId));
    }
	
    private IEnumerator resetAnimator(GameObject go, int heroId)
    {
        var animator = go.GetComponent<Animator>();
        // The controller is cleared now, and the hero's UI controller is assigned after the frame
        // ends; for example, hero 101 loads Prefabs/Hero/Hero101/UI_Anims/UI_Hero101.
        animator.applyRootMotion = true;
        animator.runtimeAnimatorController = null;
        yield return new WaitForEndOfFrame();
        animator.runtimeAnimatorController = Resources.Load("Prefabs/Hero/Hero"+heroId+"/UI_Anims/UI_Hero"+heroId) as RuntimeAnimatorController;
    }
}
