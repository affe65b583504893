/*
 * Zoom controller for the main orthographic camera: a two-finger pinch or the mouse wheel changes
 * orthographicSize within minZoom and maxZoom. It then recomputes the pan bounds from its own
 * limit transforms. The last enabled instance is published through getIns(). PanCamera reads its
 * wasZoomingLastFrame every frame to suspend panning, so one must be enabled wherever a PanCamera
 * runs.
 */
using UnityEngine;

public class ZoomCamera : MonoBehaviour
{
    public ZoomCamera()
    {
    }

    static ZoomCamera instance;

    Vector3 position;

    [Header("Zoom Camera")]
	public float minZoom = 6.3f;
	public float maxZoom = 11;

	public float ZoomSpeedTouch = 0.002f;
    public float ZoomSpeedMouse = 4;
    Vector2[] lastZoomPositions;
    /// <summary>
    /// True while two fingers are down, or after a frame whose wheel scroll zoomed; cleared when
    /// there are fewer than two touches and no scroll.
    /// </summary>
    public bool wasZoomingLastFrame;


    [Header("Boundation Camera")]
    public Transform leftLimit;
    public Transform rightLimit;
    public Transform bottomLimit;
    public Transform topLimit;

    public float boundLeft = 77;
    public float boundRight = -77;
    [HideInInspector]
    public float boundBottom = -77;
    [HideInInspector]
    public float boundTop = -77;


    public bool freezeBottom;
    void Start()
    {
        init();
    }

    void OnEnable()
    {
        wasZoomingLastFrame = false;
        instance = this;
    }

    public virtual void init()
    {
    }
    public static ZoomCamera getIns()
    {
        return instance;
    }

    void Update()
    {
        if (Input.touchSupported && Input.touchCount == 2)
        {
            HandleTouchZoomCam();
        }
        else
        {
            wasZoomingLastFrame = false;
            ZoomOrthoCamera(Input.GetAxis("Mouse ScrollWheel"), ZoomSpeedMouse);
        }
    }

    void HandleTouchZoomCam()
    {
        Vector2[] newPositions = new Vector2[] { Input.GetTouch(0).position, Input.GetTouch(1).position };
        // The first pinch frame only records finger positions, which already blocks panning;
        // zooming starts on the next frame.
        if (!wasZoomingLastFrame)
        {
            lastZoomPositions = newPositions;
            wasZoomingLastFrame = true;
        }
        else
        {
            // Zoom based on the distance between the new positions compared to the 
            // distance between the previous positions.
            float newDistance = Vector2.Distance(newPositions[0], newPositions[1]);
            float oldDistance = Vector2.Distance(lastZoomPositions[0], lastZoomPositions[1]);
            // Fingers moving apart give a positive offset, which shrinks the size to zoom in:
            // going from 300 to 320 pixels apart at touch speed 0.02 reduces the size by 0.4.
            float offset = newDistance - oldDistance;

            ZoomOrthoCamera(offset, ZoomSpeedTouch);

            lastZoomPositions = newPositions;
        }
    }

    public void ZoomOrthoCamera(float scroll, float speed)
    {
        // Zero input changes nothing and leaves wasZoomingLastFrame as it was.
        if (scroll == 0)
        {
            return;
        }
        wasZoomingLastFrame = true;
        MainCamera.cam.orthographicSize -= scroll * speed;
        // Clamped after subtracting, so a wheel step of 0.1 at speed 4 lowers the size by 0.4 but
        // never below minZoom.
        MainCamera.cam.orthographicSize = Mathf.Clamp(MainCamera.cam.orthographicSize, minZoom, maxZoom);
        // Parallax layers resize first, then the bounds follow the new view size; with
        // freezeBottom the camera is re-pinned to the new bottom.
        ZoomParalaxSize();
        setHBound();
        setVBound();
    }
    public virtual void ZoomParalaxSize()
    {
    }

    public void setHBound()
	{
		Vector3 topRight = MainCamera.cam.ViewportToWorldPoint(new Vector3(1, 1, MainCamera.cam.nearClipPlane));
		Vector3 topLeft = MainCamera.cam.ViewportToWorldPoint(new Vector3(0, 1, MainCamera.cam.nearClipPlane));
		float distanceHalfBound = (topRight.x - topLeft.x) / 2;
		boundLeft = leftLimit.position.x + distanceHalfBound;
		boundRight = rightLimit.position.x - distanceHalfBound;
	}

    public void setVBound()
    {
        Vector3 botRight = MainCamera.cam.ViewportToWorldPoint(new Vector3(1, 0, MainCamera.cam.nearClipPlane));
        Vector3 topRight = MainCamera.cam.ViewportToWorldPoint(new Vector3(1, 1, MainCamera.cam.nearClipPlane));
        float distanceHalfBound = (botRight.y - topRight.y) / 2;
        boundTop = topLimit.position.y + distanceHalfBound;
        boundBottom = bottomLimit.position.y - distanceHalfBound;

        if (freezeBottom)
        {
            position = MainCamera.position;
            position.y = boundBottom;
            MainCamera.position = position;
            setParalaxPosition();
        }
    }

    public virtual void setParalaxPosition()
    {
    }
}
