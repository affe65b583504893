/// <summary>
/// Supplies the "Training Time" label in twelve languages as a BaseLanguageAdapter. Each override
/// returns one fixed string, and callers read the result through getText, the same way the other
/// language adapters in these dialogs are read.
/// </summary>
public class TrainingTimeLanguage : BaseLanguageAdapter {
	protected override string getEnglishText() {
		return "Training Time";
	}
	
	protected override string getSpanishText() {
		return "Tiempo de entrenamiento";
	}
	
	protected override string getRussianText() {
		return "Время обучения";
	}
	
	protected override string getItalianText()
	{
		return "tempo di addestramento";
	}
	
	protected override string getChineseSimpleText()
	{
		return "培训时间";
	}
	
	protected override string getChineseTradText()
	{
		return "培訓時間";
	}
	
	protected override string getJapaneseText()
	{
		return "トレーニングの時間";
	}
	
	protected override string getGermanText()
	{
		return "Schulungszeit";
	}
	
	protected override string getFrenchText()
	{
		return "période de formation";
	}
	
	protected override string getVietNamText()
	{
		return "Thời gian tạo";
	}

	protected override string getDutchText() {
		return "Trainingstijd";
	}

	protected override string getTurkishText()
	{
		return "Eğitim Süresi";
	}
}
