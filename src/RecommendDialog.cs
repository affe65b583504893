/*
 * Shows a dialog listing up to four recommendations each for buildings, units, spells and hero
 * items, taken from the four recommendation providers. show reparents the single cached dialog,
 * slides its content in from the left and instantiates one item prefab per entry into the matching
 * section. Sections with no entries are hidden together with their titles, and closing destroys
 * the dialog so the next getIns builds a new one.
 */
using UnityEngine;
using Sfs2X.Entities.Data;
using System.Collections.Generic;

public class RecommendDialog : MonoBehaviour
{
    public Transform transformContent;

    public RectTransform rectTransformContent;

    public GameObject go_RecBuilding;
    public GameObject go_RecUnit;
    public GameObject go_RecHeroItem;
    public GameObject go_RecSpell;

    public GameObject go_TitleBuilding;
    public GameObject go_TitleUnit;
    public GameObject go_TitleHeroItem;
    public GameObject go_TitleSpell;

    public GameObject prefab;

    private static RecommendDialog ins;

    private Transform myTransform;

    private float scaleFactor;

    public static RecommendDialog getIns()
    {
        // Creates the dialog once from its Resources prefab and caches its component and
        // transform; after closeDialog destroys it, Unity reports the cached reference as null, so
        // a fresh copy is loaded.
        if (ins == null)
        {
            GameObject shopDialog = Resources.Load<GameObject>("Prefabs/Dialogs/Recommend/RecommendDialog");
            if (shopDialog == null)
            {
                Debug.LogErrorFormat("Cannot load prefab for shop dialog.");
            }

            GameObject go = Instantiate(shopDialog);
            go.name = "RecommendDialog";
            ins = go.GetComponent<RecommendDialog>();
            ins.myTransform = (RectTransform)ins.transform;
        }
        return ins;
    }

    public void show(Transform parent)
    {
        new SetParentJob(RecommendDialog.getIns().myTransform, parent).exe();
        // The overlay canvas scale factor must be read before MoveLeft, because vectLeft
        // multiplies the content width by it.
        scaleFactor = OverlayCanvasController.getIns().transform.GetComponent<Canvas>().scaleFactor;

        MoveLeft();
        // Reading each provider's ins here creates and fills that provider on first use; later
        // shows reuse its lists until they are reloaded or updated.
        loadRecommendBuildings();
        loadRecommendUnits();
        loadRecommendSpells();
        loadRecommendHeroItems();
    }

    private void loadRecommendBuildings()
    {
        List<RecommendObject> data = RecommendBuildingProvider.ins.itemBuildings;
        go_RecBuilding.SetActive(data.Count > 0);
        go_TitleBuilding.SetActive(data.Count > 0);
        if (data.Count > 0)
        {
            for (int i = 0; i < data.Count; i++)
            {
                GameObject item = Instantiate(prefab, go_RecBuilding.transform);
                // The index lets the item alternate its background between rows.
                item.GetComponent<RecommendItem>().setData(data[i], i);
            }
        }
    }

    private void loadRecommendUnits()
    {
        List<RecommendObject> data = RecommendUnitProvider.ins.itemUnits;
        go_RecUnit.SetActive(data.Count > 0);
        go_TitleUnit.SetActive(data.Count > 0);
        if (data.Count > 0)
        {
            for (int i = 0; i < data.Count; i++)
            {
                GameObject item = Instantiate(prefab, go_RecUnit.transform);
                item.GetComponent<RecommendItem>().setData(data[i], i);
            }
        }
    }

    private void loadRecommendHeroItems()
    {
        List<RecommendObject> data = RecommendHeroItemProvider.ins.itemHeroItems;
        go_RecHeroItem.SetActive(data.Count > 0);
        go_TitleHeroItem.SetActive(data.Count > 0);
        if (data.Count > 0)
        {
            for (int i = 0; i < data.Count; i++)
            {
                GameObject item = Instantiate(prefab, go_RecHeroItem.transform);
                item.GetComponent<RecommendItem>().setData(data[i], i);
            }
        }
    }

    private void loadRecommendSpells()
    {
        List<RecommendObject> data = RecommendSpellProvider.ins.itemSpells;
        go_RecSpell.SetActive(data.Count > 0);
        go_TitleSpell.SetActive(data.Count > 0);
        if (data.Count > 0)
        {
            for (int i = 0; i < data.Count; i++)
            {
                GameObject item = Instantiate(prefab, go_RecSpell.transform);
                item.GetComponent<RecommendItem>().setData(data[i], i);
            }
        }
    }

    public void closeDialog()
    {
        Destroy(gameObject);
    }

    private void MoveLeft()
    {
        // Starts the content one full content width to the left and tweens its x to zero over one
        // second; MoveCompleted then sets x to exactly zero. With a width of 400 and a scale
        // factor of 1.5, the start x is -600.
        transformContent.position = vectLeft();
        iTween.MoveTo(transformContent.gameObject, iTween.Hash(
            "x", vectRight().x,
            "time", 1f,
            "oncomplete", "MoveCompleted",
            "oncompletetarget", ins.gameObject
            ));
    }

    public void MoveCompleted()
    {
        transformContent.position = vectRight();
    }

    private Vector3 vectLeft()
    {
        // Both position helpers keep the current y and z and change only x.
        Vector3 vect = transformContent.position;
        vect.x = -rectTransformContent.rect.width * scaleFactor;
        return vect;
    }

    private Vector3 vectRight()
    {
        Vector3 vect = transformContent.position;
        vect.x = 0;
        return vect;
    }
}
