/*
 * Clicks on the home scene background clear the current selection through the scene controller,
 * logging an error when no controller instance exists.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class HomeSceneTouchOnBackgroundHandler : MonoBehaviour, IPointerClickHandler
{
    public void OnPointerClick(PointerEventData eventData)
    {
        if (HomeSceneController.instance != null)
        {
            HomeSceneController.instance.unSelectedGameObject();
        }
        else
        {
            Debug.LogErrorFormat("Cannot have this case. Please ask JohnDoe.");
        }
    }
}
