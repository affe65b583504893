/*
 * One icon-and-count slot used in two modes. setData(int) shows a formation unit type with its
 * live total from UnitManager, and setData(BaseReinforcement) shows the head of a reinforcement
 * queue. Update polls each frame and prefers the reinforcement when one is set; panels read isUse
 * to see whether the slot is showing something.
 */
using UnityEngine;
using UnityEngine.UI;


public class MyCurrentUnitItem : MonoBehaviour
{
    public Image head;
    public Text count;

    public bool isUse { private set; get; }

    int unitType;
    public void setData(int unitType)
    {
        this.unitType = unitType;
        isUse = true;
        gameObject.SetActive(true);
        head.sprite = AtlasController.instance.hqUnlockAtlas.getHead(unitType);
    }

    /// <summary>
    /// Only clears the flag. In unit mode the next Update hides the slot; in reinforcement mode
    /// updateReinforceQue sets the flag again if the queue is non-empty.
    /// </summary>
    public void notUse()
    {
        isUse = false;
    }

    void Update()
    {
        if (baseReinforce != null)
        {
            updateReinforceQue();
            return;
        }
        // unitType stays 0 until setData(int) is called, so an unset slot skips the update.
        if (unitType == 0)
        {
			return;
        }
        updateCurrentUnit();
    }

    void updateCurrentUnit()
    {
        if (isUse)
        {
            gameObject.SetActive(true);
            count.text = UnitManager.instance.getCurrentTotalUnitByUnitType(unitType).ToString();
        }
        else
        {
            gameObject.SetActive(false);
        }
    }

    BaseReinforcement baseReinforce;
    public void setData(BaseReinforcement baseReinforce)
    {
        count.text = string.Empty;
        this.baseReinforce = baseReinforce;
        gameObject.SetActive(true);
    }

    void updateReinforceQue()
    {
        if (baseReinforce.queue.Count > 0)
        {
            isUse = true;
            int type;
            if (baseReinforce.currentReinforcement != null)
            {
                type = baseReinforce.currentReinforcement.unitTypeId;
                head.sprite = AtlasController.instance.hqUnlockAtlas.getHead(baseReinforce.currentReinforcement.unitTypeId);
            }
            else
            {
                type = baseReinforce.queue[0].unitTypeId;
            }
            head.sprite = AtlasController.instance.hqUnlockAtlas.getHead(type);
            // Counts the leading queue entries of the shown type, plus the current reinforcement
            // if it matches. For example, current type 3 and queue [3,3,5,3] give 2 + 1 = 3.
            var c = 0;
            for (var i = 0; i < baseReinforce.queue.Count; i++)
            {
                if (baseReinforce.queue[i].unitTypeId == type)
                {
                    c++;
                }
                else
                {
                    break;
                }
            }
            if (baseReinforce.currentReinforcement != null && baseReinforce.currentReinforcement.unitTypeId == type)
            {
                c++;
            }
            count.text = c.ToString();
        }
        else
        {
            isUse = false;
            gameObject.SetActive(false);
        }
    }
}
