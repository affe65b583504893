/*
 * Shows one MyCurrentUnitItem for each army type whose reinforcement queue is non-empty and has a
 * current reinforcement. Items reuse the children of content, and the prefab is instantiated when
 * more are needed. Each frame, unless isUsing reports a slot in use, Update checks army types 1 to
 * 4 on ReinforcementController. When any of them qualifies, showReinforce fills the items in that
 * order, and clean flags the leftover children as unused.
 */
using UnityEngine;
using UnityEngine.UI;

public class CurrentReinforcePanel : MonoBehaviour
{
    public Text info;

    [Header("Prefab + Parent Transform")] public GameObject prefab;
    public Transform content;

    void OnEnable()
    {
        info.text = new ChosenFormationForAttackLanguage().getText();
    }

    /// <summary>
    /// Returns the child at index if it exists, otherwise appends a new prefab instance. Callers
    /// request indices in ascending order from 0, so a new child lands at the requested index.
    /// </summary>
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
    /// Walks from the last child down to indexNotUseBegin. For example, 5 children and index 3 flag
    /// children 4 and 3 as unused; nothing is destroyed.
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

    void Update()
    {
        var inUse = isUsing();
        info.gameObject.SetActive(inUse);
        if (inUse == true)
        {
			return;
        }
        for (int i = 1; i <= 4; i++)
        {
            var bf = ReinforcementController.instance.reinforceList.getReinforcementQueue((ArmyType) i);
            if (bf.queue.Count > 0 && bf.currentReinforcement != null)
            {
                showReinforce();
                break;
            }
        }
    }

    bool isUsing()
    {
        for (int i = content.childCount; i < content.childCount; i++)
        {
            if (getItemByIndex(i).isUse)
            {
                return true;
            }
        }

        return false;
    }

    void showReinforce()
    {
        var index = 0;

        for (int i = 1; i <= 4; i++)
        {
            var bf = ReinforcementController.instance.reinforceList.getReinforcementQueue((ArmyType) i);
            if (bf.queue.Count > 0 && bf.currentReinforcement != null)
            {
                var item = getItemByIndex(index);
                index++;
                item.setData(bf);
            }
        }
        clean(index);
    }
}
