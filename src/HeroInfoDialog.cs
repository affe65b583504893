using Sfs2X.Entities.Data;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A hero's info in the hero altar dialog: name, skill, power and the stats of its equipment. Its
/// choose button puts the hero on the altar bId and closes the altar dialog.
/// </summary>
public class HeroInfoDialog : MonoBehaviour {
	public Text text_Title;
	public Text text_HeroName;
	public Text text_SkillName;
	public Text text_SkillDes;
	public Text text_Power;
	public Text text_Stats;
	public Button btnChoose;

	public int bId;
	public GameObject dialog_parent;
	private int heroId;

	public void setData(int heroId, int[] items) {
		this.heroId = heroId;
		text_Title.text = new TitleInfoHeroLanguage().getText();
		BaseLanguageAdapter name = HeroNameResolver.resolve(heroId);
		if (name != null) {
			text_HeroName.text = name.getText();
		}
		BaseLanguageAdapter skillName = HeroTitleSkillResolver.resolve(heroId);
		if (skillName != null) {
			text_SkillName.text = skillName.getText();
		}
		BaseLanguageAdapter skillDes = HeroDesSkillResolver.resolve(heroId);
		if (skillDes != null) {
			text_SkillDes.text = skillDes.getText();
		}
		ISFSObject stats = HeroManager.getHeroStats(items);
		text_Power.text = new HeroPowerLanguage().getText() + " " + stats.GetInt("power");
		text_Stats.text = new HealthLanguage().getText() + " " + stats.GetFloat("hp") + "\n"
			+ new ArmorLanguage().getText() + " " + stats.GetFloat("def") + "\n"
			+ new MeleeATKLanguage().getText() + " " + stats.GetFloat("melee_atk") + "\n"
			+ new RangedATKLanguage().getText() + " " + stats.GetFloat("ranged_atk");
		// A locked hero can be read about but not chosen.
		btnChoose.gameObject.SetActive(!HeroManager.isHeroLocked(heroId));
	}

	public void onBtnChoose() {
		SoundEffectController.spawn0(SoundType.Button);
		if (HeroManager.isHeroUsing(bId, heroId)) {
			new HeroIsUsingNotifycationAdapter().show();
			return;
		}
		HomeSceneController.instance.clientChangeHero(heroId, bId);
		Destroy(dialog_parent);
	}
}
