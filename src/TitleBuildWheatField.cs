/*
 * Title for a wheat field that has not been built yet; WheatFieldUpgradeDialogAdapter.getTitle
 * uses it when the field's level is 0. The level is fixed at 1 in every language, unlike
 * TitleUpgradeWheatField, which takes the level as a parameter.
 */
using UnityEngine;

public class TitleBuildWheatField : BaseLanguageAdapter {


	override protected string getSpanishText(){
		return "Construir campo de trigo de nivel 1";
	}

	override protected string getRussianText(){
		return "Создать Пшеничное поле Уровня 1";
	}

	override protected string getEnglishText(){
		return "Build WheatField to level 1";
	}

	override protected string getItalianText(){
		return "Costruisci un Campo di Grano al Livello 1";
	}

	override protected string getChineseSimpleText(){
		return "将麦田建成1级";
	}

	override protected string getChineseTradText(){
		return "將麥田建成1級";
	}
		
	override protected string getJapaneseText(){
		return "麦畑 レベル1を作る";
	}

	override protected string getGermanText(){
		return "Baue Weizenfeld Level 1";
	}

	override protected string getFrenchText(){
		return "Construire Champ de Blé au niveau 1";
	}

	override protected string getVietNamText(){
		return "Xây dựng cánh đồng lúa level 1";
	}

	override protected string getDutchText(){
		return "Bouw WheatField tot level 1";
	}

	override protected string getTurkishText(){
		return "Buğday Tarlasını inşa et.";
	}

}
