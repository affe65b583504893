/*
 * Title for upgrading a wheat field, with the target level placed into each language's text
 * through string.Format. WheatFieldUpgradeDialogAdapter.getTitle passes level + 1, so a field at
 * level 3 is titled "Upgrade WheatField To Level 4" in English.
 */
using UnityEngine;

public class TitleUpgradeWheatField : BaseLanguageAdapter {

	/// <summary>
	/// The level shown in the title, set once in the constructor. It fills the {0} placeholder in
	/// every language and is not range-checked.
	/// </summary>
	private int b;
	public TitleUpgradeWheatField(int b){
		this.b = b;
	}

	override protected string getSpanishText(){
		return string.Format("Mejorar campo de trigo a nivel {0}", b);
	}

	override protected string getRussianText(){
		return string.Format("Улучшить Пшеничное поле до Уровня {0}", b);
	}

	override protected string getEnglishText(){
		return string.Format("Upgrade WheatField To Level {0}", b);
	}

	override protected string getItalianText(){
		return string.Format("Aggiorna il Campo di Grano al Livello {0}",b);
	}

	override protected string getChineseSimpleText(){
		return string.Format("将麦田升级到{0}级", b);
	}

	override protected string getChineseTradText(){
		return string.Format("將麥田升級到{0}級", b);
	}

	override protected string getJapaneseText(){
		return string.Format("麦畑をレベル{0}にアップグレードする", b);
	}

	override protected string getGermanText(){
		return string.Format("Verbessere Weizenfeld auf Level {0}", b);
	}

	override protected string getFrenchText(){
		return string.Format("Améliorer Champ de Blé au niveau {0}", b);
	}

	override protected string getVietNamText(){
		return string.Format("Nâng cấp cánh đồng lúa lên level {0}", b);
	}

	override protected string getDutchText(){
		return string.Format("Upgrade WheatField naar niveau {0}",b);
	}

	override protected string getTurkishText(){
		return string.Format("Buğday Tarlasını {0}.seviyeye geliştir." , b);
	}
}
