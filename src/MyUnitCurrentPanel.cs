/*
 * Lists the current formation each time the panel is enabled. It shows one MyCurrentUnitItem per
 * entry of MyCurrentUnitController.unitTypes, reusing children of content and instantiating the
 * prefab for extra entries. The remaining children are then flagged unused, so their Update hides
 * them.
 */
using UnityEngine;
using UnityEngine.UI;

public class MyUnitCurrentPanel : MonoBehaviour
{
    public Text info;

    [Header("Prefab + Parent Transform")] public GameObject prefab;
    public Transform content;

    void OnEnable()
    {
        info.text = new ChosenFormationForAttackLanguage().getText();

        var unitTypes = MyCurrentUnitController.instance.unitTypes;

        for (int i = 0; i < unitTypes.Count; i++)
        {
            int utype = unitTypes[i];

            var item = getItemByIndex(i);
            item.setData(utype);
        }
        clean(unitTypes.Count);
    }

    public MyCurrentUnitItem getItemByIndex(int index)
    {
        if (index < content.childCount)
        {
            return content.GetChild(index).GetComponent<MyCurrentUnitItem>();
        }
        var go = Instantiate(prefab);
        go.transform.SetParent(content, false);
        return go.GetComponent<MyCurrentUnitItem>();
    }

    /// <summary>
    /// For example, 5 children and 3 types mark children 4 and 3 unused; they stay in the hierarchy
    /// for later reuse.
    /// </summary>
    public void clean(int indexNotUseBegin)
    {
        if (content.childCount > indexNotUseBegin)
        {
            for (int i = content.childCount - 1; i >= indexNotUseBegin; i--)
            {
                getItemByIndex(i).notUse();
            }
        }
    }
}
