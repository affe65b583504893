/*
 * Hooks the Button on the same game object so that a click shows the single lucky egg dialog under
 * the overlay canvas transform.
 */
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

public class ShowLuckyEggsDialogAction : MonoBehaviour
{
    public Button button;

    void Start()
    {
        // Replaces any inspector-assigned button with the component on this object.
        button = GetComponent<Button>();

        button.onClick.AddListener(() =>
        {
            clicked();
        });
    }

    public void clicked()
    {
        LuckyEggsDialog.getIns().show(OverlayCanvasController.getIns().transform);
    }
}
