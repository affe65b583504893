/*
 * Creates rune objects from server data for each battle side and lays them out beside that side's
 * first unit. setDataBe4Show must fill a side's list before showRune can place anything there. The
 * lists keep growing across calls until clear destroys the objects and empties both lists.
 * hideRune only deactivates the objects.
 */
using System.Collections.Generic;
using Sfs2X.Entities.Data;
using UnityEngine;

public class BattleRuneController : MonoBehaviour {
	[Header ("Khoang cach unit vs rune")]
	public float xUnitVsRune;
	public float yUnitVsRune;
	[Header ("Khoang cach rune vs rune")]
	public float xRuneVsRune;
	public float yRuneVsRune;
	public Vector3 pos1stRuneLeft;
	public Vector3 pos1stRuneRight;
	[Header ("Vị trí rune đầu tiên")]
	private List<Rune> runeListLeft = new List<Rune>();
	private List<Rune> runeListRight = new List<Rune>();

	public void setDataBe4Show(ISFSObject runes,UnitSide unitside)
	{
		if (unitside == UnitSide.Left) {
			createListRune (runes, ref runeListLeft);
		} else {
			createListRune (runes, ref runeListRight);
		}
	}

	private void createListRune(ISFSObject runes, ref List<Rune> runeList)
	{
		string[] keyRune = runes.GetKeys();
		ISFSObject runeData = null;
		Rune rune = null;
		for (int i = 0; i < keyRune.Length; i++) {
			// Each key is a rune id. It is written into the rune's own data, along with
			// client_finish set to 1, before setRuneData, so the incoming objects are changed in
			// place.
			runeData = runes.GetSFSObject(keyRune[i]);
			runeData.PutUtfString (GameDefine.Rune.R_UUID_STRING, keyRune[i]);
			runeData.PutLong ("client_finish", 1);
			Debug.LogError (runeData.ToJson ());
			rune = spawnRune ();
			rune.setRuneData (0, runeData, false);
			runeList.Add (rune);
		}
	}

	private Rune spawnRune()
	{
		// A bare GameObject at the world origin; showRune later moves it into position.
		GameObject go = new GameObject ();
		Rune rune = go.AddComponent<Rune> ();
		rune.myTranform = go.transform;
		go.name = "rune";
		return rune;
	}

	public void showRune(UnitV2 firstUnit)
	{
		Vector3 pos = Vector3.zero;
		List<Rune> runeList = null;
		float xRuneSpace_multiple =  0;
		if (firstUnit.unitSide == UnitSide.Left) {
			pos1stRuneLeft = new Vector3 (firstUnit.transform.position.x - xUnitVsRune, firstUnit.transform.position.y + yUnitVsRune);
			pos = pos1stRuneLeft;
			runeList = runeListLeft;
			// Left-side runes start to the left of the unit and step further left; the right side
			// mirrors this.
			xRuneSpace_multiple = xRuneVsRune * -1;// turnleft 
		} else {
			pos1stRuneRight = new Vector3 (firstUnit.transform.position.x + xUnitVsRune, firstUnit.transform.position.y + yUnitVsRune);
			pos = pos1stRuneRight;
			runeList = runeListRight;
			xRuneSpace_multiple = xRuneVsRune;
		}
		for (int i = 0; i < runeList.Count; i++) {
			runeList[i].transform.position = pos;
			runeList [i].loadRune (true);
			// Alternates the height: after an even index the next rune drops by yRuneVsRune, after
			// an odd one it rises, so with a start y of 5 and spacing 1 the runes sit at 5, 4, 5,
			// 4.
			pos = new Vector3 (pos.x + xRuneSpace_multiple,i%2 == 0 ? pos.y - yRuneVsRune : pos.y + yRuneVsRune);
		}
	}

	public void hideRune()
	{	
		for (int i = 0; i < runeListLeft.Count; i++) {
			runeListLeft [i].gameObject.SetActive (false);
		}
		for (int i = 0; i < runeListRight.Count; i++) {
			runeListRight [i].gameObject.SetActive (false);
		}
	}

	public void clear()
	{
		for (int i = 0; i < runeListLeft.Count; i++) {
			Destroy (runeListLeft [i].gameObject);
		}
		runeListLeft.Clear ();
		for (int i = 0; i < runeListRight.Count; i++) {
			Destroy (runeListRight [i].gameObject);
		}
		runeListRight.Clear ();
	}
}
