/*
 * Overlay canvas singleton that hosts dialog prefabs. setPos4Dialog creates the prefab, parents it
 * under this canvas stretched to its anchors and brings it to the front, keeping the latest one in
 * go_Dialog. Enabling the canvas outside the splash scene runs the cloud cover's idle show and
 * then its hide.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

public class OverlayCanvasController : MonoBehaviour
{
    public OverlayCanvasController()
    {
    }

    [HideInInspector] public GameObject go_Dialog;

    static OverlayCanvasController ins;

    public static void setPos4Dialog(string prefabPath)
    {
        getIns().setPos4Dialog0(prefabPath);
    }

    public static OverlayCanvasController getIns()
    {
        return ins;
    }

    void OnEnable()
    {
        ins = this;
        String stringValue = SceneManager.GetActiveScene().name;
        if (!"SplashScene".Equals(stringValue))
        {
            CloudCoverController.show0(CloudCoverController.Anims.idle, null);
            CloudCoverController.hide0();
        }
    }

    void setPos4Dialog0(string prefabPath)
    {
        ins.go_Dialog = null;
        ins.go_Dialog = ResourceManager.createGameObject(prefabPath, null);
        new SetParentJob(ins.go_Dialog.transform, getIns().transform, false, false).exe();
        ins.go_Dialog.transform.localScale = Vector3.one;
        RectTransform rectTransform = ins.go_Dialog.GetComponent<RectTransform>();
        // Zero offsets put the rect's edges exactly on its anchors, so with stretched anchors it
        // fills the canvas.
        rectTransform.offsetMax = Vector2.zero;
        rectTransform.offsetMin = Vector2.zero;
        rectTransform.localPosition = new Vector3(
            rectTransform.localPosition.x,
            rectTransform.localPosition.y,
            0
        );

        // The last sibling draws on top of the canvas's other children.
        ins.go_Dialog.transform.SetAsLastSibling();
    }
}
