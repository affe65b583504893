/*
 * Tuning helper that finds every active PanCamera and ZoomCamera in the scene and sets their
 * speeds. The pan speed goes to every pan controller. The zoom speed goes to the touch or the
 * mouse field, depending on whether the device supports touch.
 */
using UnityEngine;

public class TestPanNZoom : MonoBehaviour
{
    public TestPanNZoom()
    {
    }

    PanCamera[] panController;
    ZoomCamera[] zoomController;
    public void init()
    {
        // Searches are cached and repeated only while the cache is missing or empty.
        if (panController == null || panController.Length == 0)
        {
            panController = GameObject.FindObjectsOfType<PanCamera>();
        }

        if (zoomController == null || zoomController.Length == 0)
        {
            zoomController = GameObject.FindObjectsOfType<ZoomCamera>();
        }
    }
    public void setVariable(float zoomSpeed, float panSpeed)
    {
        init();
        for (int i = 0; i < panController.Length; i++)
        {
            if (UnityEngine.Input.touchSupported)
            {
				panController[i].panSpeed = panSpeed;
            }
            else
            {
				panController[i].panSpeed = panSpeed;
            }
        }

        for (int i = 0; i < zoomController.Length; i++)
        {
            if (UnityEngine.Input.touchSupported)
            {
                zoomController[i].ZoomSpeedTouch = zoomSpeed;
            }
            else
            {
                zoomController[i].ZoomSpeedMouse = zoomSpeed;
            }
        }
    }
}
