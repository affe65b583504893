/*
 * Produces the localized description for the food-collection tiers, whose targets run from 25000
 * to 200000000. AchievementDesResolver builds one instance per tier. Each override inserts the
 * number through String.Format's {0} slot, which Japanese places at the start of the sentence and
 * the other languages after the verb.
 */
using System;

        public class DesCropsHarvest81AchievementLanguage : BaseLanguageAdapter
        {
            /// <summary>
            /// The target is formatted once by GameUtils.formatNumber when the resolver builds the
            /// adapter; id 84 passes 200000000. All ten language methods then reuse this string.
            /// </summary>
            private string num;
            public DesCropsHarvest81AchievementLanguage(int num)
            {
                this.num = GameUtils.formatNumber(num);
            }

            protected override string getEnglishText()
            {
                return String.Format("Collect {0} food", num);
            }

            protected override string getSpanishText()
            {
                return String.Format("Recolecta {0} alimentos", num);
            }
            
            protected override string getRussianText()
            {
                return String.Format("Соберите {0} продовольствия", num);
            }

			protected override string getItalianText()
			{
				return String.Format("Raccogli {0} cibo", num);
			}

			protected override string getChineseSimpleText()
			{
				return String.Format("收集 {0} 食物", num);
			}
		
			protected override string getChineseTradText()
			{
				return String.Format("收集 {0} 食物", num);
			}

			protected override string getJapaneseText()
			{
				return String.Format("{0}食料を獲得", num);
			}

			protected override string getGermanText()
			{
				return String.Format("Sammle {0} Nahrung", num);
			}

			protected override string getFrenchText()
			{
				return String.Format("Collectez {0} nourriture", num);
			}

			protected override string getDutchText()
			{
				return String.Format("Verzamel {0} voedsel", num);
			}
        }
