/*
 * Maps integer rune ids to localized description adapters held in one lazily created resolver. The
 * private constructor fills a dictionary. The static resolve reads the instance property, which
 * builds that resolver on first use, then asks _resolve for the id. Ids come in runs of three
 * consecutive numbers that share the same description class and name adapter type. Unknown ids
 * yield null rather than an exception, and every lookup of an id returns the same stored adapter
 * object.
 */
using System.Collections.Generic;

/// <summary>
/// Has no public constructor, so it can only be reached through instance or resolve.
/// </summary>
public class RuneInfoResolver
{
    /// <summary>
    /// Null until instance is first read; after that it holds the single resolver that the static
    /// members use.
    /// </summary>
    private static RuneInfoResolver _instance;
    /// <summary>
    /// Keyed by rune id, filled only by the constructor and read by _resolve. Dictionary.Add throws
    /// ArgumentException on a repeated key, so adding an id twice makes the first read of instance
    /// fail.
    /// </summary>
    private Dictionary<int, BaseLanguageAdapter> RuneInfo = new Dictionary<int, BaseLanguageAdapter>();

    /// <summary>
    /// Entries are added grouped by bonus kind rather than in id order, which a dictionary does not
    /// care about. Damage for units uses 1–12 and 81–86, tower damage 61–63, unit magic shield
    /// 25–36 and 67–72, and gate magic shield 64–66. Unit health uses 37–48 and 93–98, gate health
    /// 73–75, RuneIncreaseArmorUnits 49–60 and 99–104, and RuneIncreaseArmorGate 76–78. Fury uses
    /// 13–24 and transform 87–92.
    /// </summary>
    private RuneInfoResolver()
    {
        // Vanguard Rune
        this.RuneInfo.Add(1, new RuneIncreaseDamageUnits(new VanguardLanguage()));
        // Every id gets its own newly created description and name adapters, so no two keys share
        // an object even when their text is identical.
        this.RuneInfo.Add(2, new RuneIncreaseDamageUnits(new VanguardLanguage()));
        this.RuneInfo.Add(3, new RuneIncreaseDamageUnits(new VanguardLanguage()));

        // Reaper Rune
        this.RuneInfo.Add(4, new RuneIncreaseDamageUnits(new ReaperLanguage()));
        this.RuneInfo.Add(5, new RuneIncreaseDamageUnits(new ReaperLanguage()));
        this.RuneInfo.Add(6, new RuneIncreaseDamageUnits(new ReaperLanguage()));

        // Supporter Rune
        this.RuneInfo.Add(7, new RuneIncreaseDamageUnits(new SupporterLanguage()));
        this.RuneInfo.Add(8, new RuneIncreaseDamageUnits(new SupporterLanguage()));
        this.RuneInfo.Add(9, new RuneIncreaseDamageUnits(new SupporterLanguage()));

        // Cavalry Rune
        this.RuneInfo.Add(10, new RuneIncreaseDamageUnits(new CavalryLanguage()));
        this.RuneInfo.Add(11, new RuneIncreaseDamageUnits(new CavalryLanguage()));
        this.RuneInfo.Add(12, new RuneIncreaseDamageUnits(new CavalryLanguage()));

        // Tower Rune
        this.RuneInfo.Add(61, new RuneIncreaseDamageTower(new TowerLanguage()));
        // The tower run uses RuneIncreaseDamageTower rather than the unit class, so its sentences
        // do not mention units.
        this.RuneInfo.Add(62, new RuneIncreaseDamageTower(new TowerLanguage()));
        this.RuneInfo.Add(63, new RuneIncreaseDamageTower(new TowerLanguage()));

        // Reaper Rune
        this.RuneInfo.Add(81, new RuneIncreaseDamageUnits(new ReaperLanguage()));
        // This second Reaper damage run uses the same classes as 4–6, so both runs produce
        // identical text.
        this.RuneInfo.Add(82, new RuneIncreaseDamageUnits(new ReaperLanguage()));
        this.RuneInfo.Add(83, new RuneIncreaseDamageUnits(new ReaperLanguage()));

        // Supporter Rune
        this.RuneInfo.Add(84, new RuneIncreaseDamageUnits(new SupporterLanguage()));
        // Likewise matches the Supporter damage run at 7–9 in class and name adapter.
        this.RuneInfo.Add(85, new RuneIncreaseDamageUnits(new SupporterLanguage()));
        this.RuneInfo.Add(86, new RuneIncreaseDamageUnits(new SupporterLanguage()));

        // Vanguard Rune
        this.RuneInfo.Add(25, new RuneIncreaseMagicArmorUnits(new VanguardLanguage()));
        this.RuneInfo.Add(26, new RuneIncreaseMagicArmorUnits(new VanguardLanguage()));
        this.RuneInfo.Add(27, new RuneIncreaseMagicArmorUnits(new VanguardLanguage()));

        // Reaper Rune
        this.RuneInfo.Add(28, new RuneIncreaseMagicArmorUnits(new ReaperLanguage()));
        this.RuneInfo.Add(29, new RuneIncreaseMagicArmorUnits(new ReaperLanguage()));
        this.RuneInfo.Add(30, new RuneIncreaseMagicArmorUnits(new ReaperLanguage()));

        // Supporter Rune
        this.RuneInfo.Add(31, new RuneIncreaseMagicArmorUnits(new SupporterLanguage()));
        this.RuneInfo.Add(32, new RuneIncreaseMagicArmorUnits(new SupporterLanguage()));
        this.RuneInfo.Add(33, new RuneIncreaseMagicArmorUnits(new SupporterLanguage()));

        // Cavalry Rune
        this.RuneInfo.Add(34, new RuneIncreaseMagicArmorUnits(new CavalryLanguage()));
        this.RuneInfo.Add(35, new RuneIncreaseMagicArmorUnits(new CavalryLanguage()));
        this.RuneInfo.Add(36, new RuneIncreaseMagicArmorUnits(new CavalryLanguage()));

        // Gate Rune
        this.RuneInfo.Add(64, new RuneIncreaseMagicArmorGate(new GateLanguage()));
        // Gate runs wrap GateLanguage in a gate-specific class instead of a units class.
        this.RuneInfo.Add(65, new RuneIncreaseMagicArmorGate(new GateLanguage()));
        this.RuneInfo.Add(66, new RuneIncreaseMagicArmorGate(new GateLanguage()));

        // Reaper Rune
        this.RuneInfo.Add(67, new RuneIncreaseMagicArmorUnits(new ReaperLanguage()));
        // 67–72 repeat the Reaper and Supporter magic-shield runs of 28–33 with the same classes.
        this.RuneInfo.Add(68, new RuneIncreaseMagicArmorUnits(new ReaperLanguage()));
        this.RuneInfo.Add(69, new RuneIncreaseMagicArmorUnits(new ReaperLanguage()));

        // Supporter Rune
        this.RuneInfo.Add(70, new RuneIncreaseMagicArmorUnits(new SupporterLanguage()));
        this.RuneInfo.Add(71, new RuneIncreaseMagicArmorUnits(new SupporterLanguage()));
        this.RuneInfo.Add(72, new RuneIncreaseMagicArmorUnits(new SupporterLanguage()));

        // Vanguard Rune
        this.RuneInfo.Add(37, new RuneIncreaseHealthUnits(new VanguardLanguage()));
        this.RuneInfo.Add(38, new RuneIncreaseHealthUnits(new VanguardLanguage()));
        this.RuneInfo.Add(39, new RuneIncreaseHealthUnits(new VanguardLanguage()));

        // Reaper Rune
        this.RuneInfo.Add(40, new RuneIncreaseHealthUnits(new ReaperLanguage()));
        this.RuneInfo.Add(41, new RuneIncreaseHealthUnits(new ReaperLanguage()));
        this.RuneInfo.Add(42, new RuneIncreaseHealthUnits(new ReaperLanguage()));

        // Supporter Rune
        this.RuneInfo.Add(43, new RuneIncreaseHealthUnits(new SupporterLanguage()));
        this.RuneInfo.Add(44, new RuneIncreaseHealthUnits(new SupporterLanguage()));
        this.RuneInfo.Add(45, new RuneIncreaseHealthUnits(new SupporterLanguage()));

        // Cavalry Rune
        this.RuneInfo.Add(46, new RuneIncreaseHealthUnits(new CavalryLanguage()));
        this.RuneInfo.Add(47, new RuneIncreaseHealthUnits(new CavalryLanguage()));
        this.RuneInfo.Add(48, new RuneIncreaseHealthUnits(new CavalryLanguage()));

        // Gate Rune
        this.RuneInfo.Add(73, new RuneIncreaseHealthGate(new GateLanguage()));
        this.RuneInfo.Add(74, new RuneIncreaseHealthGate(new GateLanguage()));
        this.RuneInfo.Add(75, new RuneIncreaseHealthGate(new GateLanguage()));

        // Reaper Rune
        this.RuneInfo.Add(93, new RuneIncreaseHealthUnits(new ReaperLanguage()));
        this.RuneInfo.Add(94, new RuneIncreaseHealthUnits(new ReaperLanguage()));
        this.RuneInfo.Add(95, new RuneIncreaseHealthUnits(new ReaperLanguage()));

        // Supporter Rune
        this.RuneInfo.Add(96, new RuneIncreaseHealthUnits(new SupporterLanguage()));
        this.RuneInfo.Add(97, new RuneIncreaseHealthUnits(new SupporterLanguage()));
        this.RuneInfo.Add(98, new RuneIncreaseHealthUnits(new SupporterLanguage()));

        // Vanguard Rune
        this.RuneInfo.Add(49, new RuneIncreaseArmorUnits(new VanguardLanguage()));
        // RuneIncreaseArmorUnits is constructed with a name adapter, the same way as the other
        // unit description classes here.
        this.RuneInfo.Add(50, new RuneIncreaseArmorUnits(new VanguardLanguage()));
        this.RuneInfo.Add(51, new RuneIncreaseArmorUnits(new VanguardLanguage()));

        // Reaper Rune
        this.RuneInfo.Add(52, new RuneIncreaseArmorUnits(new ReaperLanguage()));
        this.RuneInfo.Add(53, new RuneIncreaseArmorUnits(new ReaperLanguage()));
        this.RuneInfo.Add(54, new RuneIncreaseArmorUnits(new ReaperLanguage()));

        // Supporter Rune
        this.RuneInfo.Add(55, new RuneIncreaseArmorUnits(new SupporterLanguage()));
        this.RuneInfo.Add(56, new RuneIncreaseArmorUnits(new SupporterLanguage()));
        this.RuneInfo.Add(57, new RuneIncreaseArmorUnits(new SupporterLanguage()));

        // Cavalry Rune
        this.RuneInfo.Add(58, new RuneIncreaseArmorUnits(new CavalryLanguage()));
        this.RuneInfo.Add(59, new RuneIncreaseArmorUnits(new CavalryLanguage()));
        this.RuneInfo.Add(60, new RuneIncreaseArmorUnits(new CavalryLanguage()));

        // Gate Rune
        this.RuneInfo.Add(76, new RuneIncreaseArmorGate(new GateLanguage()));
        this.RuneInfo.Add(77, new RuneIncreaseArmorGate(new GateLanguage()));
        this.RuneInfo.Add(78, new RuneIncreaseArmorGate(new GateLanguage()));

        // Reaper Rune
        this.RuneInfo.Add(99, new RuneIncreaseArmorUnits(new ReaperLanguage()));
        this.RuneInfo.Add(100, new RuneIncreaseArmorUnits(new ReaperLanguage()));
        this.RuneInfo.Add(101, new RuneIncreaseArmorUnits(new ReaperLanguage()));

        // Supporter Rune
        this.RuneInfo.Add(102, new RuneIncreaseArmorUnits(new SupporterLanguage()));
        this.RuneInfo.Add(103, new RuneIncreaseArmorUnits(new SupporterLanguage()));
        this.RuneInfo.Add(104, new RuneIncreaseArmorUnits(new SupporterLanguage()));

        // Vanguard Rune
        this.RuneInfo.Add(13, new RuneIncreaseFuryUnits(new VanguardLanguage()));
        // Fury runs use RuneIncreaseFuryUnits, which overrides only four languages.
        this.RuneInfo.Add(14, new RuneIncreaseFuryUnits(new VanguardLanguage()));
        this.RuneInfo.Add(15, new RuneIncreaseFuryUnits(new VanguardLanguage()));

        // Reaper Rune
        this.RuneInfo.Add(16, new RuneIncreaseFuryUnits(new ReaperLanguage()));
        this.RuneInfo.Add(17, new RuneIncreaseFuryUnits(new ReaperLanguage()));
        this.RuneInfo.Add(18, new RuneIncreaseFuryUnits(new ReaperLanguage()));

        // Supporter Rune
        this.RuneInfo.Add(19, new RuneIncreaseFuryUnits(new SupporterLanguage()));
        this.RuneInfo.Add(20, new RuneIncreaseFuryUnits(new SupporterLanguage()));
        this.RuneInfo.Add(21, new RuneIncreaseFuryUnits(new SupporterLanguage()));

        // Cavalry Rune
        this.RuneInfo.Add(22, new RuneIncreaseFuryUnits(new CavalryLanguage()));
        this.RuneInfo.Add(23, new RuneIncreaseFuryUnits(new CavalryLanguage()));
        this.RuneInfo.Add(24, new RuneIncreaseFuryUnits(new CavalryLanguage()));

        // Reaper
        this.RuneInfo.Add(87, new RuneTransformUnits(new ReaperLanguage()));
        // Transform runs cover only Reaper and Supporter names.
        this.RuneInfo.Add(88, new RuneTransformUnits(new ReaperLanguage()));
        this.RuneInfo.Add(89, new RuneTransformUnits(new ReaperLanguage()));

        // Supporter
        this.RuneInfo.Add(90, new RuneTransformUnits(new SupporterLanguage()));
        this.RuneInfo.Add(91, new RuneTransformUnits(new SupporterLanguage()));
        this.RuneInfo.Add(92, new RuneTransformUnits(new SupporterLanguage()));
    }

    /// <summary>
    /// Builds the resolver, and with it the whole table, on the first read only; later reads return
    /// the stored object.
    /// </summary>
    public static RuneInfoResolver instance
    {
        get
        {
            // This check runs on every read, but only the first read finds null and calls the
            // constructor.
            if (_instance == null)
            {
                _instance = new RuneInfoResolver();
            }

            return _instance;
        }
    }

    /// <summary>
    /// Static shortcut, so callers can write RuneInfoResolver.resolve(id) without touching
    /// instance. Ids outside the table, e.g. 0 or 105, give null, so callers must check the result
    /// before calling getText.
    /// </summary>
    public static BaseLanguageAdapter resolve(int unitId)
    {
        return instance._resolve(unitId);
    }

    public BaseLanguageAdapter _resolve(int unitId)
    {
        // Checking first turns a missing id into null instead of the KeyNotFoundException the
        // indexer would throw.
        if (RuneInfo.ContainsKey(unitId))
        {
            // Returns the stored reference itself, so every lookup of one id shares one adapter
            // object.
            return RuneInfo[unitId];
        }
        else
        {
            return null;
        }
    }
}
