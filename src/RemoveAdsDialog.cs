/*
 * Shows a remove-ads notice. show loads a prefab from a fixed Resources path, instantiates it,
 * reparents it under parent and calls setData, which fills three Text fields from localized
 * adapters. OnOk opens the diamond shop and destroys the dialog.
 */
using UnityEngine;
using UnityEngine.UI;

public class RemoveAdsDialog : MonoBehaviour
{
    public Text title_text;
    public Text des_text;
    public Text ok_text;
    public static RemoveAdsDialog show(Transform parent)
    {
        string path = "Prefabs/Dialogs/SettingDialog/RemoveAdsDialog";
        GameObject prefab = Resources.Load<GameObject>(path);
        GameObject inst = Instantiate<GameObject>(prefab);
        new SetParentJob(inst.transform, parent, false, false).exe();
        RemoveAdsDialog remove_ads_dialog = inst.GetComponent<RemoveAdsDialog>();
        // setData needs title_text, des_text and ok_text already assigned on the prefab. An
        // unassigned one throws here.
        remove_ads_dialog.setData();
        return remove_ads_dialog;
    }

    public void setData()
    {
        title_text.text = new RemoveAdsLanguage().getText();
        des_text.text = new DesRemoveAdsLanguage().getText();
        ok_text.text = new OkLanguage().getText();
    }

    public void OnOk()
    {
        ShopDialog.getIns().show(OverlayCanvasController.getIns().transform, ShopDialog.TypeShop.Diamond);
        Destroy(gameObject);

    }

}
