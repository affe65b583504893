/*
 * Shows one shop dialog, loaded from a prefab on first request, that switches among six tabbed
 * panels. getIns instantiates it and initializes every panel. The first show on an instance runs
 * SetParentJob with the given parent and slides the dialog up, and later calls only switch tab.
 * closeDialog slides the background down and destroys the object, and so does OnDisable; a
 * destroyed ins compares equal to null under Unity's object equality, so the next getIns loads a
 * new copy.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class ShopDialog : MonoBehaviour
{
    /// <summary>
    /// Each value selects one panel in showByTypeShop.
    /// </summary>
    public enum TypeShop
    {
        Diamond,
        Reinforcement,
        Resource,
        Shield,
        Material,
        Builder
    }

    [Header("Panel")]
    public ShopDiamondDialog diamondPanel;
    public ShopReinforceDialog reinforcePanel;
    public ShopResourceDialog resourcePanel;
    public ShopShieldDialog shieldPanel;
    public ShopMaterialDialog materialPanel;
    public ShopBuilderDialog builderPanel;

    [Header("Bg")]
    public Transform bg;
    [HideInInspector]
    public RectTransform myTransform;

    public ShopDialogAdapter currentPanel { get; private set; }
    /// <summary>
    /// Kept per instance: it is true after the first show, so repeated show calls skip the
    /// reparenting and slide-in and only change tab.
    /// </summary>
    private bool isShow = false;

    #region init
    private static ShopDialog ins;

    public static ShopDialog getIns()
    {
        if (ins == null)
        {
            GameObject go = Resources.Load<GameObject>("Prefabs/Dialogs/ShopDialog/ShopChangeDialog");
            if (null == go)
            {
                Debug.LogErrorFormat("Cannot load prefab for shop dialog.");
            }
            GameObject g = Instantiate(go);
            g.name = "ShopDialog";
            ins = g.GetComponent<ShopDialog>();
            // All six panels run init once, right after instantiation and before the dialog is
            // first shown.
            ins.initShopItem();
            ins.myTransform = (RectTransform)ins.transform;
        }
        return ins;
    }
    #endregion

    public void show(Transform parent, TypeShop type)
    {
        if (!isShow)
        {
            isShow = true;
            SetParentJob setParentJob = new SetParentJob(getIns().myTransform, parent);
            setParentJob.exe();
            showByTypeShop(type);
            StartCoroutine(MoveUp());
        }
        else {
            showByTypeShop(type);
        }
    }

    public void initShopItem()
    {
        diamondPanel.init();
        reinforcePanel.init();
        resourcePanel.init();
        shieldPanel.init();
        materialPanel.init();
        builderPanel.init();
    }

    /// <summary>
    /// Hides every panel, records the chosen one and invokes its tab button's onClick, so the tab's
    /// own listeners make it visible; an unmatched value leaves all panels hidden and currentPanel
    /// unchanged.
    /// </summary>
    void showByTypeShop(TypeShop type) {
        hideAll();
        switch (type)
        {
            case TypeShop.Diamond:
                currentPanel = diamondPanel;
                diamondPanel.myTabButton.onClick.Invoke();
                break;
            case TypeShop.Reinforcement:
                currentPanel = reinforcePanel;
                reinforcePanel.myTabButton.onClick.Invoke();
                break;
            case TypeShop.Resource:
                currentPanel = resourcePanel;
                resourcePanel.myTabButton.onClick.Invoke();
                break;
            case TypeShop.Shield:
                currentPanel = shieldPanel;
                shieldPanel.myTabButton.onClick.Invoke();
                break;
            case TypeShop.Material:
                currentPanel = materialPanel;
                materialPanel.myTabButton.onClick.Invoke();
                break;
            case TypeShop.Builder:
                currentPanel = builderPanel;
                builderPanel.myTabButton.onClick.Invoke();
                break;
            default:
                break;
        }
    }

    void hideAll() {
        diamondPanel.hide();
        reinforcePanel.hide();
        resourcePanel.hide();
        shieldPanel.hide();
        materialPanel.hide();
        builderPanel.hide();
    }

    /// <summary>
    /// Hides all panels, makes the given one current and visible, and plays the button sound.
    /// </summary>
    public void changeTab(ShopDialogAdapter panel) {
        hideAll();
        currentPanel = panel;
        currentPanel.show();
        SoundEffectController.spawn0(SoundType.Button);
    }

    public IEnumerator MoveUp()
    {
        var panel = gameObject.transform.GetChild(0);
        var pos = panel.position;
        // Drops the first child 50 units, so value below is 50; halfway through the 0.1 s it sits
        // 25 below its start. The two-argument Vector3 sets z to 0 while it slides.
        panel.position = new Vector3(pos.x, pos.y - 50f);
        var currentPos = panel.position;
        var maxtime = 0.1f;
        var startTime = Time.time;
        var value = pos.y - panel.position.y;
        while (Time.time <= (startTime + maxtime))
        {
            var newResult = Mathf.Lerp(0, 1, (Time.time - startTime) / maxtime);
            panel.position = new Vector3(currentPos.x, currentPos.y + value * (newResult));
            yield return null;
        }
        // Snaps to the exact start position, z included, because the last frame can stop short of
        // it.
        panel.position = pos;
    }

    /// <summary>
    /// Disables the dialog's own Button so further clicks cannot start a second slide-out.
    /// </summary>
    public void closeDialog()
    {
        gameObject.GetComponent<Button>().interactable = false;
        StartCoroutine(MoveDown());
    }

    IEnumerator MoveDown()
    {
        var panel = bg;
        // The target starts 100 units below bg, so value is 100, and the first frame already moves
        // bg down there.
        Vector3 pos = new Vector3(panel.position.x,panel.position.y-100);
        Vector3 currentPos = pos;
        float maxtime = 0.2f;
        float startTime = Time.time;
        float value = panel.position.y - pos.y;
        while (Time.time <= startTime + maxtime)
        {
            float newResult = Mathf.Lerp(0, 1, (Time.time - startTime) / maxtime);
            // The drop accumulates: at elapsed fractions 0.25 and then 0.5, bg ends 125 and then
            // 175 units below its start, speeding up each frame.
            currentPos.y -= value * (newResult);
            panel.position = new Vector3(currentPos.x, currentPos.y);
            yield return null;
        }
        Destroy(gameObject);
    }

    /// <summary>
    /// Disabling the dialog in any way, such as deactivating its parent, destroys it.
    /// </summary>
    void OnDisable()
    {
        Destroy(gameObject);
    }
}
