/*
 * Drag-to-pan for the main camera, with inertia and an elastic spring back to the limits. Drag
 * events move MainCamera directly, and each Update measures velocity from that movement. After
 * release the camera coasts with decaying speed, or smooth-damps back to a bound it overshot.
 * Bounds are the limit transforms on MainCamera inset by half the visible view, and are recomputed
 * on each drag event because zoom changes the view. While ZoomCamera reports zooming, drags end
 * and motion is dropped; subclasses follow moves through setParalaxPosition and
 * stopParalaxPosition.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class PanCamera : MonoBehaviour, IInitializePotentialDragHandler, IBeginDragHandler, IEndDragHandler, IDragHandler
{
	public PanCamera()
	{
	}

	Vector3 startCameraPosition;
	[Header("Vị trí hiện tại của camera.")]
	Vector3 currentCameraPosition;
	[Header("Khoảng cách giữa vị trí hiện tại và vị trí bắt đầu drag.")]
	Vector2 gap;


	public bool freezeBottom;
	[Header("Elastic Camera")]
	Vector3 newVelocity;

	Vector2 m_Velocity;
	Vector3 m_PrevPosition;
	float deltaTime;
	float lastframeTime;
	Vector3 position;

	public bool isDragCamera;

	[Header("Total Axis to pan Camera")]
	public int totalAxis = 1;

	/// <summary>
	/// setHBound and setVBound overwrite these from the limits; boundLeft is the lowest camera x
	/// allowed and boundRight the highest.
	/// </summary>
	public float boundLeft = 77;
	public float boundRight = -77;
	[HideInInspector]
	public float boundBottom = -77;
	[HideInInspector]
	public float boundTop = -77;
	/// <summary>
	/// Inertia keeps this fraction of its velocity per second, so after 0.5 s about 0.37 remains
	/// (0.135^0.5).
	/// </summary>
	float m_DecelerationRate = 0.135f;
	bool m_Inertia = true;
	float m_Elasticity = 0.1f;
	/// <summary>
	/// The bound being sprung back to on each axis; 0 means no target on that axis.
	/// </summary>
	Vector2 targetElastic = Vector2.zero;
	public float panSpeed = 1;

	void Start()
	{
		init();
		lastframeTime = Time.realtimeSinceStartup;
	}
	public virtual void init()
	{
	}

	void Update()
	{
		// While zooming, any coast or spring is dropped and this frame's motion update is skipped.
		if (ZoomCamera.getIns().wasZoomingLastFrame)
		{
			targetElastic = Vector2.zero;
			m_Velocity = Vector2.zero;
			return;
		}
		HandleElastic();
	}

	void HandleElastic()
	{

		deltaTime = Time.realtimeSinceStartup - lastframeTime;

		if (isDragCamera)
		{
			// Velocity is the camera's movement since last frame divided by elapsed real time,
			// blended in with weight deltaTime*10: 0.2 at 50 fps, and Lerp clamps the weight at 1.
			Vector3 newVelocity = (MainCamera.position - m_PrevPosition) / deltaTime;
			m_Velocity = Vector3.Lerp(m_Velocity, newVelocity, deltaTime * 10);
		}
		else if (targetElastic != Vector2.zero || m_Velocity != Vector2.zero)
		{
			position = MainCamera.position;
			for (int axis = 0; axis < totalAxis; axis++)
			{
				// A target means the camera went past a bound; it eases there and clears the
				// target once within 0.05 units.
				if (targetElastic[axis] != 0)
				{
					var vel = m_Velocity[axis];
					position[axis] = Mathf.SmoothDamp(MainCamera.position[axis], targetElastic[axis], ref vel, m_Elasticity, Mathf.Infinity, deltaTime);
					m_Velocity[axis] = vel;

					if (Mathf.Abs(position[axis] - targetElastic[axis]) < 0.05f)
					{
						targetElastic[axis] = 0;
						m_Velocity[axis] = 0;
					}
				}
				else if (m_Inertia)
				{
					// Free coasting: the velocity decays, stops below 1 unit per second, and then
					// moves the camera by what remains.
					m_Velocity[axis] *= Mathf.Pow(m_DecelerationRate, deltaTime);
					if (Mathf.Abs(m_Velocity[axis]) < 1)
					{
						m_Velocity[axis] = 0;
						targetElastic[axis] = 0;
					}
					position[axis] += m_Velocity[axis] * deltaTime;
				}
				else
				{
					m_Velocity[axis] = 0;
				}
			}

			// Targets are rebuilt from the new position below, so a spring target survives only
			// while the camera is still outside that bound and still moving.
			targetElastic = Vector2.zero;

			if (m_Velocity != Vector2.zero)
			{
				if (position[0] < boundLeft)
				{
					targetElastic[0] = boundLeft;
				}
				else if (position[0] > boundRight)
				{
					targetElastic[0] = boundRight;
				}
				if (totalAxis == 2)
				{
					if (position[1] < boundBottom)
					{
						targetElastic[1] = boundBottom;
					}
					else if (position[1] > boundTop)
					{
						targetElastic[1] = boundTop;
					}
				}
				if (freezeBottom)
				{
					position.y = boundBottom;
				}


				if (!float.IsNaN(position.x) && !float.IsNaN(position.y))
				{
                    MainCamera.position = position;
					setParalaxPosition();
				}

			}
			else
			{
				stopParalaxPosition();
			}
		}

		if (m_PrevPosition != MainCamera.position)
		{
			m_PrevPosition = MainCamera.position;
		}
		lastframeTime = Time.realtimeSinceStartup;
	}

	/// <summary>
	/// Pressing down recomputes bounds. For a left button outside a zoom, it also stops any coast
	/// or spring so the touch holds the camera still.
	/// </summary>
	public void OnInitializePotentialDrag(PointerEventData eventData)
	{
		setHBound();
		setVBound();
		if (Input.GetAxis("Mouse ScrollWheel") != 0 || ZoomCamera.getIns().wasZoomingLastFrame)
		{
			OnEndDrag(eventData);
			return;
		}

		if (eventData.button != PointerEventData.InputButton.Left)
		{
			return;
		}

		m_Velocity = Vector2.zero;
		targetElastic = Vector2.zero;
	}

	public void OnBeginDrag(PointerEventData eventData)
	{
		setHBound();
		setVBound();
		if (Input.GetAxis("Mouse ScrollWheel") != 0 || ZoomCamera.getIns().wasZoomingLastFrame)
		{
			OnEndDrag(eventData);
			return;
		}
		isDragCamera = true;

		targetElastic = Vector2.zero;
		m_Velocity = Vector2.zero;

		// The drag anchor: OnDrag offsets from this position by the pointer's travel since the
		// press, not since the last event.
		startCameraPosition = MainCamera.position;
		m_PrevPosition = MainCamera.position;
	}

	public void OnEndDrag(PointerEventData eventData)
	{
		setHBound();
		setVBound();
		if (Input.GetAxis("Mouse ScrollWheel") != 0 || ZoomCamera.getIns().wasZoomingLastFrame)
		{
			return;
		}
		if (eventData.button != PointerEventData.InputButton.Left)
		{
			return;
		}

		isDragCamera = false;
		if (MainCamera.position[0] < boundLeft)
		{
			targetElastic[0] = boundLeft;
		}
		else if (MainCamera.position[0] > boundRight)
		{
			targetElastic[0] = boundRight;
		}

		if (totalAxis == 2)
		{
			if (MainCamera.position[1] < boundBottom)
			{
				targetElastic[1] = boundBottom;
			}
			else if (MainCamera.position[1] > boundTop)
			{
				targetElastic[1] = boundTop;
			}
		}
	}

	public void OnDrag(PointerEventData eventData)
	{
		if (Input.GetAxis("Mouse ScrollWheel") != 0 || ZoomCamera.getIns().wasZoomingLastFrame)
		{
			setHBound();
			setVBound();
			OnEndDrag(eventData);
			return;
		}

		gap = (eventData.position - eventData.pressPosition);
		gap *= panSpeed;
		// Pixels become world units via 2*orthographicSize/pixelHeight. At size 5 on a
		// 1000-pixel-high view that is 0.01 per pixel, so a 200-pixel drag to the right moves the
		// camera 2 units left.
		float xPosition = startCameraPosition.x - gap.x * MainCamera.cam.orthographicSize / (MainCamera.cam.pixelHeight) * 2;

		// Overshoot past a bound is capped at 3 units; the release spring pulls it back.
		if (xPosition < boundLeft - 3)
		{
			xPosition = boundLeft - 3;
		}
		else if (xPosition > boundRight + 3)
		{
			xPosition = boundRight + 3;
		}
		currentCameraPosition = new Vector3(xPosition, startCameraPosition.y, MainCamera.position.z);
		if (totalAxis == 2)
		{
			float yPosition = startCameraPosition.y - gap.y * MainCamera.cam.orthographicSize / (MainCamera.cam.pixelWidth) * 2;
			if (yPosition < boundBottom - 3)
			{
				yPosition = boundBottom - 3;
			}
			else if (yPosition > boundTop + 3)
			{
				yPosition = boundTop + 3;
			}
			currentCameraPosition = new Vector3(xPosition, yPosition, MainCamera.position.z);
		}
		if (freezeBottom)
		{
			currentCameraPosition.y = boundBottom;
		}
		MainCamera.position = currentCameraPosition;
		setHBound();
		setVBound();
	}

	/// <summary>
	/// Bounds for the camera's x centre: each limit is inset by half the visible width, so a left
	/// limit at -20 with a 10-unit-wide view gives boundLeft -15.
	/// </summary>
	public void setHBound()
	{
		Vector3 topRight = MainCamera.cam.ViewportToWorldPoint(new Vector3(1, 1, MainCamera.cam.nearClipPlane));
		Vector3 topLeft = MainCamera.cam.ViewportToWorldPoint(new Vector3(0, 1, MainCamera.cam.nearClipPlane));
		float distanceHalfBound = (topRight.x - topLeft.x) / 2;
		boundLeft = MainCamera.getIns().leftLimit.position.x + distanceHalfBound;
		boundRight = MainCamera.getIns().rightLimit.position.x - distanceHalfBound;
	}

	public void setVBound()
	{
		Vector3 botRight = MainCamera.cam.ViewportToWorldPoint(new Vector3(1, 0, MainCamera.cam.nearClipPlane));
		Vector3 topRight = MainCamera.cam.ViewportToWorldPoint(new Vector3(1, 1, MainCamera.cam.nearClipPlane));
		// botRight is below topRight, so this half height is negative: boundTop lands half a view
		// below topLimit and boundBottom half a view above bottomLimit.
		float distanceHalfBound = (botRight.y - topRight.y) / 2;
		boundTop = MainCamera.getIns().topLimit.position.y + distanceHalfBound;
		boundBottom = MainCamera.getIns().bottomLimit.position.y - distanceHalfBound;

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

	public virtual void stopParalaxPosition()
	{
	}

}
