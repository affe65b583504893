/*
 * Maps numeric achievement ids to localized description adapters through one lazily created shared
 * instance. Ids come in groups of ten, with one adapter class per group and four tiers per group,
 * so 1–4, 11–14 and so on up to 111–114 are filled. Each adapter is built once with its tier's
 * target number and reused for every lookup. Callers use the static resolve, which forwards to the
 * instance and returns null for any id outside those groups.
 */
using System.Collections.Generic;

    public class AchievementDesResolver
    {
        /// <summary>
        /// Null until the instance property is first read.
        /// </summary>
        static AchievementDesResolver _instance;
        /// <summary>
        /// Filled only in the constructor with 48 entries (twelve groups of four) and not changed
        /// afterwards.
        /// </summary>
        private Dictionary<int, BaseLanguageAdapter> AchievementDes = new Dictionary<int, BaseLanguageAdapter>();

        /// <summary>
        /// Private, so the only instance comes from the instance property. Dictionary.Add throws
        /// ArgumentException on a repeated key, so listing an id twice would make the first access
        /// fail. The last digit of an id is its tier: id 23 is the third tier of the 21 group,
        /// built with target 12.
        /// </summary>
        private AchievementDesResolver()
        {
            AchievementDes.Add(1, new DesMajestic1AchievementLanguage(3));
            AchievementDes.Add(2, new DesMajestic1AchievementLanguage(10));
            AchievementDes.Add(3, new DesMajestic1AchievementLanguage(20));
            AchievementDes.Add(4, new DesMajestic1AchievementLanguage(25));

            AchievementDes.Add(11, new DesWarchest11AchievementLanguage(5));
            AchievementDes.Add(12, new DesWarchest11AchievementLanguage(50));
            AchievementDes.Add(13, new DesWarchest11AchievementLanguage(500));
            AchievementDes.Add(14, new DesWarchest11AchievementLanguage(50000));

            AchievementDes.Add(21, new DesWarStorehouse21AchievementLanguage(4));
            AchievementDes.Add(22, new DesWarStorehouse21AchievementLanguage(8));
            AchievementDes.Add(23, new DesWarStorehouse21AchievementLanguage(12));
            AchievementDes.Add(24, new DesWarStorehouse21AchievementLanguage(16));

            AchievementDes.Add(31, new DesConqueror31AchievementLanguage(5));
            AchievementDes.Add(32, new DesConqueror31AchievementLanguage(50));
            AchievementDes.Add(33, new DesConqueror31AchievementLanguage(500));
            AchievementDes.Add(34, new DesConqueror31AchievementLanguage(5000));

            AchievementDes.Add(41, new DesStategist41AchievementLanguage(3));
            AchievementDes.Add(42, new DesStategist41AchievementLanguage(30));
            AchievementDes.Add(43, new DesStategist41AchievementLanguage(300));
            AchievementDes.Add(44, new DesStategist41AchievementLanguage(30000));

            AchievementDes.Add(51, new DesPayback51AchievementLanguage(5));
            AchievementDes.Add(52, new DesPayback51AchievementLanguage(15));
            AchievementDes.Add(53, new DesPayback51AchievementLanguage(35));
            AchievementDes.Add(54, new DesPayback51AchievementLanguage(70));

            AchievementDes.Add(61, new DesWarHero61AchievementLanguage(50));
            AchievementDes.Add(62, new DesWarHero61AchievementLanguage(200));
            AchievementDes.Add(63, new DesWarHero61AchievementLanguage(650));
            AchievementDes.Add(64, new DesWarHero61AchievementLanguage(100000));

            AchievementDes.Add(71, new DesMarketTax71AchievementLanguage(20000));
            AchievementDes.Add(72, new DesMarketTax71AchievementLanguage(1000000));
            AchievementDes.Add(73, new DesMarketTax71AchievementLanguage(40000000));
            // 2000000000 is still below int.MaxValue (2147483647), so it fits the int parameter.
            AchievementDes.Add(74, new DesMarketTax71AchievementLanguage(2000000000));

            AchievementDes.Add(81, new DesCropsHarvest81AchievementLanguage(25000));
            AchievementDes.Add(82, new DesCropsHarvest81AchievementLanguage(200000));
            AchievementDes.Add(83, new DesCropsHarvest81AchievementLanguage(4000000));
            AchievementDes.Add(84, new DesCropsHarvest81AchievementLanguage(200000000));


            AchievementDes.Add(91, new SupporterCollect91AchievementLanguage(5));
            AchievementDes.Add(92, new SupporterCollect91AchievementLanguage(100));
            AchievementDes.Add(93, new SupporterCollect91AchievementLanguage(1000));
            AchievementDes.Add(94, new SupporterCollect91AchievementLanguage(10000));

            AchievementDes.Add(101, new DesBlackSmith101AchievementLanguage(4));
            AchievementDes.Add(102, new DesBlackSmith101AchievementLanguage(16));
            AchievementDes.Add(103, new DesBlackSmith101AchievementLanguage(64));
            AchievementDes.Add(104, new DesBlackSmith101AchievementLanguage(6400));


            AchievementDes.Add(111, new DesRegnofUndead111AchievementLanguage(5));
            AchievementDes.Add(112, new DesRegnofUndead111AchievementLanguage(100));
            AchievementDes.Add(113, new DesRegnofUndead111AchievementLanguage(1000));
            AchievementDes.Add(114, new DesRegnofUndead111AchievementLanguage(100000));
        }
 
        /// <summary>
        /// Builds the resolver, and with it every adapter, on first read, then returns that same
        /// object.
        /// </summary>
        public static AchievementDesResolver instance
        {
          get 
          {
              if (_instance == null)
              {
                  _instance = new AchievementDesResolver();
              }
              return _instance;
          }
        }

        /// <summary>
        /// resolve(12) returns the adapter built with 50; resolve(5) returns null because no group
        /// covers 5.
        /// </summary>
        public static BaseLanguageAdapter resolve(int id)
        {
            return instance._resolve(id);
        }

        /// <summary>
        /// ContainsKey runs before the indexer, so a missing id yields null instead of a
        /// KeyNotFoundException. The caller gets the stored shared adapter.
        /// </summary>
        public BaseLanguageAdapter _resolve(int id)
        {
            if (AchievementDes.ContainsKey(id))
            {
                return AchievementDes[id];
            }
            return null;
        }
    }
