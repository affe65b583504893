/*
 * Lazily creates a single dialog instance from a Resources prefab, and show re-parents it under a
 * given transform. Each time the dialog becomes enabled, it rebuilds its three chest items under
 * parent_Chest, destroying any earlier ones. Each chest receives the controller, so taps on it
 * reach the lucky egg requests. It also resets the key count label.
 */
using UnityEngine;
using Sfs2X.Entities.Data;
using UnityEngine.UI;

public class LuckyEggsDialog : BaseDialog
{
    [Header("General")]
    public Text text_KeyNum;
    public LuckyEggsController controller;
    [Header("Lucky Egg")]
    public GameObject prefab_Chest;
    public GameObject parent_Chest;
    public int numChest = 3;
    [Header("Lucky Egg Rewards")]
    public int numChest1 = 3;
    [HideInInspector]
    public RectTransform myTransform;

    /// <summary>
    /// Set on the first getIns call and reused afterwards. show always moves this instance, not the
    /// object it is called on.
    /// </summary>
    private static LuckyEggsDialog ins;

    private GameObject[] chests = new GameObject[3];

    public static LuckyEggsDialog getIns()
    {
        if (ins == null)
        {
            GameObject prefab = Resources.Load<GameObject>("Prefabs/Dialogs/LuckyEggsDialog/LuckyEggsPanel");
            if (prefab == null)
            {
                Debug.LogErrorFormat("Cannot load prefab for shop dialog.");
            }
            GameObject go = Instantiate(prefab);
            go.name = "LuckyEggsDialog";
            ins = go.GetComponent<LuckyEggsDialog>();
            ins.myTransform = (RectTransform)ins.transform;
        }
        return ins;
    }

    void OnEnable()
    {
        bornChest();
        setKeyNum();
    }

    void bornChest()
    {
        // The loop runs over the three slots of chests, independent of numChest.
        for (int i = 0; i < 3; ++i)
        {
            // Destroying the previous chest first keeps repeated enables from stacking extra
            // chests under the parent.
            if (chests[i] != null)
            {
                Destroy(chests[i]);
            }
            GameObject go = Instantiate(prefab_Chest);
            chests[i] = go;

            // Parenting happens before setData, so each item is already placed in the layout when
            // it receives the controller.
            new SetParentJob(go.transform, parent_Chest.transform, false, true).exe();
            go.GetComponent<LuckyEggItem>().setData(controller);
        }
    }

    private void setKeyNum()
    {
        text_KeyNum.text = "30";
    }

    public void show(Transform parent)
    {
        new SetParentJob(getIns().myTransform, parent, false, false).exe();
    }
}
