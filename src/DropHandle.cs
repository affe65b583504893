/*
 * Drop target with a slot type, an item limit and a list of allowed objects; OnDrop does nothing,
 * so DragHandler puts dropped items back.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using System.Collections.Generic;

public class DropHandle : MonoBehaviour, IDropHandler
{
	public enum TypeSlot {
		Inventory,
		Equip
	}

	public TypeSlot typeslot;
	public int maxItem;

	public List<GameObject> availableDrop;

	void IDropHandler.OnDrop (PointerEventData eventData) {

	}
}
