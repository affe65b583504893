	/// <summary>
	/// Supplies the fixed caption shown when an achievement is completed, with one constant string
	/// per supported language. Unlike the description adapters it takes no arguments, and callers
	/// read it through the getText method it inherits from BaseLanguageAdapter.
	/// </summary>
	public class AchievementCompletedLanguage : BaseLanguageAdapter
	{
		public AchievementCompletedLanguage ()
		{
		}

		protected override string getEnglishText()
		{
			return "Achievement completed";
		}

		protected override string getSpanishText()
		{
			return "Logro alcanzado";
		}
		
		protected override string getRussianText()
		{
			return "Достижение получено";
		}

		protected override string getItalianText()
		{
            return "Obiettivo completato";
		}

		protected override string getChineseSimpleText()
		{
			return "完成成就";
		}

		protected override string getChineseTradText()
		{
			return "完成成就";
		}

		protected override string getJapaneseText()
		{
			return "達成した成果";
		}

		protected override string getGermanText()
		{
			return "Achievement abgeschlossen";
		}
		
		protected override string getFrenchText()
		{
			return "Succès achevé";
		}
		
		protected override string getDutchText()
		{
            return "Prestatie compleet";
		}
	}
