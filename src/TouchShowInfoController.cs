/*
 * Lazily created singleton that shows one info popup at a time. show hides the current popup,
 * loads the InfoPopUp prefab from Resources, sets its text, parents it to the overlay canvas and
 * positions its content. hide destroys the popup last shown.
 */
using UnityEngine;

public class TouchShowInfoController {
    private static TouchShowInfoController ins;
    private InfoItem child;
    private string path = "Prefabs/Dialogs/InfoDIalog/InfoPopUp";
	
    public static TouchShowInfoController getIns() {
        if (ins == null) {
            ins = new TouchShowInfoController();
        }
        return ins;
    }
    public void _show(Vector3 position, string info) {
        // Resources.Load returns null when no prefab exists at this path, and Instantiate then
        // throws.
        GameObject prefab = Resources.Load<GameObject>(path);
        GameObject go = UnityEngine.Object.Instantiate(prefab);
        InfoItem item = go.GetComponent<InfoItem>();
        item.textShow.text = info;
        new SetParentJob(item.transform, OverlayCanvasController.getIns().transform).exe();
        // The position is set after reparenting, so it is applied to content once the popup is
        // under the overlay canvas.
        item.content.position = position;
        child = item;
    }
    public void _hide() {
        if (child != null) {
            child.destroy();
        }
    }
    public static void show(Vector3 position, string info) {
        // Hiding first keeps a single popup on screen, since child only tracks the latest one.
        getIns()._hide();
        getIns()._show(position, info);
    }
    public static void hide() {
        getIns()._hide();
    }
}
