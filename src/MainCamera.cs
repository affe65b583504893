/*
 * Scene singleton for the main camera: the last enabled instance is published through getIns() and
 * cleared on destroy. The static position and cam properties read and write through that instance,
 * so one has to exist.
 */
using UnityEngine;

public class MainCamera : MonoBehaviour
{
    public MainCamera()
    {
    }

    public Camera myCam;

    [Header("Position N Speed Camera")]
    public Transform myTransform;

    [Header("Boundation Camera")]
    public Transform leftLimit;
    public Transform rightLimit;
    public Transform bottomLimit;
    public Transform topLimit;

    static MainCamera instance;

    public static MainCamera getIns()
    {
        return instance;
    }

    void OnEnable()
    {
        instance = this;
    }
    void OnDestroy()
    {
        instance = null;
    }

    public static Vector3 position
    {
        get
        {
            return getIns().myTransform.position;
        }
        set
        {
            getIns().myTransform.position = value;
        }
    }

    public static Camera cam
    {
        get
        {
            return getIns().myCam;
        }
    }
}
