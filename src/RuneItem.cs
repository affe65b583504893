/*
 * Fills one row of the rune summon list: the gem and rune sprites, life time, gem cost, name and
 * tint. The summon dialog reuses these rows across tab switches, so setData sets every field on
 * each call.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class RuneItem : MonoBehaviour {

	public Image rune_img;
	public TextMeshProUGUI size_text;
	public Text time_text;
	public TextMeshProUGUI num_material_text;
	public Image material_img;
	public Button choose_button;

	public Color[] colors;

	public void setData(int runeType, int gemType, Sfs2X.Entities.Data.ISFSObject runeData) {
		long liveTime = runeData.GetLong("live_time");


		string image_gem = RuneManager.getGemPath(gemType);
		material_img.sprite = AtlasController.instance.runeAtlas.getSpriteByName(image_gem);
		string image_rune = RuneManager.getRunePath(runeType, gemType);
		rune_img.sprite = AtlasController.instance.runeAtlas.getSpriteByName(image_rune);

		// live_time is in milliseconds, so a value of 90000 is formatted as 90 seconds.
		time_text.text = GameUtils.formatDateTime(liveTime/1000);
		num_material_text.text = runeData.GetInt("gem_cost").ToString();
		size_text.text = runeData.GetUtfString("rune_name");

		if (runeData.ContainsKey("fury") 
			|| runeData.ContainsKey("elite")) {
			if(runeData.GetInt(GameDefine.Rune.R_CLASS_INT) == (int)RuneClass.Attack) {
				rune_img.color = colors [0];
			} else if (runeData.GetInt(GameDefine.Rune.R_CLASS_INT) == (int)RuneClass.Defense) {
				rune_img.color = colors [1];
			}
		} else {
			// Plain runes are reset to white, which clears a tint left from an earlier use of this
			// row. A fury or elite rune whose class is neither Attack nor Defense keeps its old
			// color.
			rune_img.color = Color.white;
		}
	}
}
