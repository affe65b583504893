/*
 * Parallax camera for the home scene, published as a singleton the same way as MainCamera. While
 * isDrag is set, each LateUpdate moves it a fixed fraction of the way toward the main camera.
 */
using UnityEngine;

public class MidCamHomeScene : MonoBehaviour
{

   public static MidCamHomeScene getIns()
    {
        return instance;
    }

    static MidCamHomeScene instance;
    public Transform myTransform;
    public Camera myCam;

    public bool isDrag;
    float followSharpness = 0.1f;
    void Awake()
    {
        myTransform = this.transform;
    }


    void OnEnable()
    {
        instance = this;
    }

    void OnDestroy()
    {
        instance = null;
    }

    public static Vector3 pos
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

    void LateUpdate()
    {
        if (isDrag)
        {
            // Closes 10% of the gap each frame, so a 10-unit gap shrinks to 9, then 8.1, and the
            // easing speed depends on frame rate.
            this.myTransform.position += (MainCamera.position - this.myTransform.position) * followSharpness;
        }
    }
}
