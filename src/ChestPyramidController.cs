/*
 * Unity component whose Start and per-frame Update hooks both have empty bodies.
 */
using MovementEffects;
using UnityEngine;

public class ChestPyramidController : MonoBehaviour
{
	private void Start()
	{
	}

	private void Update()
	{
	}
}
