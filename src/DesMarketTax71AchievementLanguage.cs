/*
 * Produces the localized description for the gold-collection tiers, whose targets run from 20000
 * up to 2000000000. The resolver creates one instance per tier. Each override fills
 * String.Format's {0} slot with the preformatted amount, so the Japanese text can put it first.
 */
using System;

    public class DesMarketTax71AchievementLanguage : BaseLanguageAdapter
    {
        /// <summary>
        /// Built once by GameUtils.formatNumber from the int target; the largest tier, id 74,
        /// passes 2000000000, which still fits in an int.
        /// </summary>
        private string num;
        public DesMarketTax71AchievementLanguage(int num)
        {
            this.num = GameUtils.formatNumber(num);
        }

        protected override string getEnglishText()
        {
            return String.Format("Collect {0} gold", num);
        }

        protected override string getSpanishText()
        {
            return String.Format("Recolecta {0} oro", num);
        }
        
        protected override string getRussianText()
        {
            return String.Format("Соберите {0} золота", num);
        }
        
        protected override string getItalianText()
		{
			return String.Format("Raccoglio {0} lingotti d'oro", num);
		}

		protected override string getChineseSimpleText()
		{
			return String.Format("收集 {0} 金", num);
		}
		
		protected override string getChineseTradText()
		{
			return String.Format("收集 {0} 金", num);
		}

		protected override string getJapaneseText()
		{
			return String.Format("{0}ゴールドを獲得", num);
		}

		protected override string getGermanText()
		{
			return String.Format("Sammle {0} Gold", num);
		}
		
		protected override string getFrenchText()
		{
			return String.Format("Collectez {0} or", num);
		}
		
		protected override string getDutchText()
		{
			return String.Format("Verzamel {0} goud", num);
		}
	}
