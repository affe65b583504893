/*
 * Unity component with one public setData entry point and private showNewChest, emptySlot,
 * readyToUnlock, Unlocking and readyToOpen handlers, all with empty bodies.
 */
using Facebook.Unity;
using MovementEffects;
using UnityEngine;
using UnityEngine.UI;

public class ChestPyramidItem : MonoBehaviour
{
	public void setData()
	{
	}

	private void showNewChest()
	{
	}

	private void emptySlot()
	{
	}

	private void readyToUnlock()
	{
	}

	private void Unlocking()
	{
	}

	private void readyToOpen()
	{
	}
}
