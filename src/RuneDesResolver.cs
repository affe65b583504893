/*
 * Maps rune ids to the adapters that write their descriptions, holding them in one lazily created
 * singleton. The private constructor fills a dictionary with 102 entries. Each entry wraps a
 * unit-name adapter in one of six rune templates: RuneAttackLanguage, RuneMacgicArmorLanguage,
 * RuneHealthLanguage, RuneArmorLanguage, RuneFuryLanguage or RuneEliteLanguage. Callers use the
 * static resolve, which builds the instance on first use and then looks up the id, returning null
 * when the id has no entry.
 */
using System.Collections.Generic;

public class RuneDesResolver
{
    /// <summary>
    /// Null until the instance getter first runs. After that, every resolve call shares this object
    /// and its dictionary.
    /// </summary>
    private static RuneDesResolver _instance;
    /// <summary>
    /// Maps each rune id to its description adapter. Each id gets its own adapter objects even when
    /// three ids share wording, and _resolve hands out the stored object itself, so every caller
    /// asking for one id gets the same instance.
    /// </summary>
    Dictionary<int, BaseLanguageAdapter> RuneDes = new Dictionary<int, BaseLanguageAdapter>();

    /// <summary>
    /// Private, so the table is built only through instance. Ids come in runs of three that share a
    /// template and a name: 1, 2 and 3, for example, all hold RuneAttackLanguage around
    /// VanguardLanguage. Dictionary.Add throws ArgumentException on a repeated key, so a duplicate
    /// id here would make the first access to instance fail.
    /// </summary>
    private RuneDesResolver()
    {
        RuneDes.Add(1, new RuneAttackLanguage(new VanguardLanguage()));
        RuneDes.Add(2, new RuneAttackLanguage(new VanguardLanguage()));
        RuneDes.Add(3, new RuneAttackLanguage(new VanguardLanguage()));
        RuneDes.Add(4, new RuneAttackLanguage(new ReaperLanguage()));
        RuneDes.Add(5, new RuneAttackLanguage(new ReaperLanguage()));
        RuneDes.Add(6, new RuneAttackLanguage(new ReaperLanguage()));
        RuneDes.Add(7, new RuneAttackLanguage(new SupporterLanguage()));
        RuneDes.Add(8, new RuneAttackLanguage(new SupporterLanguage()));
        RuneDes.Add(9, new RuneAttackLanguage(new SupporterLanguage()));
        RuneDes.Add(10, new RuneAttackLanguage(new CavalryLanguage()));
        RuneDes.Add(11, new RuneAttackLanguage(new CavalryLanguage()));
        RuneDes.Add(12, new RuneAttackLanguage(new CavalryLanguage()));
        // Ids 61–63 wrap TowerLanguage. Ids 81–86 repeat the Reaper and Supporter attack texts of
        // ids 4–9 under different ids.
        RuneDes.Add(61, new RuneAttackLanguage(new TowerLanguage()));
        RuneDes.Add(62, new RuneAttackLanguage(new TowerLanguage()));
        RuneDes.Add(63, new RuneAttackLanguage(new TowerLanguage()));
        RuneDes.Add(81, new RuneAttackLanguage(new ReaperLanguage()));
        RuneDes.Add(82, new RuneAttackLanguage(new ReaperLanguage()));
        RuneDes.Add(83, new RuneAttackLanguage(new ReaperLanguage()));
        RuneDes.Add(84, new RuneAttackLanguage(new SupporterLanguage()));
        RuneDes.Add(85, new RuneAttackLanguage(new SupporterLanguage()));
        RuneDes.Add(86, new RuneAttackLanguage(new SupporterLanguage()));
        RuneDes.Add(25, new RuneMacgicArmorLanguage(new VanguardLanguage()));
        RuneDes.Add(26, new RuneMacgicArmorLanguage(new VanguardLanguage()));
        RuneDes.Add(27, new RuneMacgicArmorLanguage(new VanguardLanguage()));
        RuneDes.Add(28, new RuneMacgicArmorLanguage(new ReaperLanguage()));
        RuneDes.Add(29, new RuneMacgicArmorLanguage(new ReaperLanguage()));
        RuneDes.Add(30, new RuneMacgicArmorLanguage(new ReaperLanguage()));
        RuneDes.Add(31, new RuneMacgicArmorLanguage(new SupporterLanguage()));
        RuneDes.Add(32, new RuneMacgicArmorLanguage(new SupporterLanguage()));
        RuneDes.Add(33, new RuneMacgicArmorLanguage(new SupporterLanguage()));
        RuneDes.Add(34, new RuneMacgicArmorLanguage(new CavalryLanguage()));
        RuneDes.Add(35, new RuneMacgicArmorLanguage(new CavalryLanguage()));
        RuneDes.Add(36, new RuneMacgicArmorLanguage(new CavalryLanguage()));
        RuneDes.Add(64, new RuneMacgicArmorLanguage(new GateLanguage()));
        RuneDes.Add(65, new RuneMacgicArmorLanguage(new GateLanguage()));
        RuneDes.Add(66, new RuneMacgicArmorLanguage(new GateLanguage()));
        RuneDes.Add(67, new RuneMacgicArmorLanguage(new ReaperLanguage()));
        RuneDes.Add(68, new RuneMacgicArmorLanguage(new ReaperLanguage()));
        RuneDes.Add(69, new RuneMacgicArmorLanguage(new ReaperLanguage()));
        RuneDes.Add(70, new RuneMacgicArmorLanguage(new SupporterLanguage()));
        RuneDes.Add(71, new RuneMacgicArmorLanguage(new SupporterLanguage()));
        RuneDes.Add(72, new RuneMacgicArmorLanguage(new SupporterLanguage()));
        RuneDes.Add(37, new RuneHealthLanguage(new VanguardLanguage()));
        RuneDes.Add(38, new RuneHealthLanguage(new VanguardLanguage()));
        RuneDes.Add(39, new RuneHealthLanguage(new VanguardLanguage()));
        RuneDes.Add(40, new RuneHealthLanguage(new ReaperLanguage()));
        RuneDes.Add(41, new RuneHealthLanguage(new ReaperLanguage()));
        RuneDes.Add(42, new RuneHealthLanguage(new ReaperLanguage()));
        RuneDes.Add(43, new RuneHealthLanguage(new SupporterLanguage()));
        RuneDes.Add(44, new RuneHealthLanguage(new SupporterLanguage()));
        RuneDes.Add(45, new RuneHealthLanguage(new SupporterLanguage()));
        RuneDes.Add(46, new RuneHealthLanguage(new CavalryLanguage()));
        RuneDes.Add(47, new RuneHealthLanguage(new CavalryLanguage()));
        RuneDes.Add(48, new RuneHealthLanguage(new CavalryLanguage()));
        RuneDes.Add(73, new RuneHealthLanguage(new GateLanguage()));
        RuneDes.Add(74, new RuneHealthLanguage(new GateLanguage()));
        RuneDes.Add(75, new RuneHealthLanguage(new GateLanguage()));
        RuneDes.Add(93, new RuneHealthLanguage(new ReaperLanguage()));
        RuneDes.Add(94, new RuneHealthLanguage(new ReaperLanguage()));
        RuneDes.Add(95, new RuneHealthLanguage(new ReaperLanguage()));
        RuneDes.Add(96, new RuneHealthLanguage(new SupporterLanguage()));
        RuneDes.Add(97, new RuneHealthLanguage(new SupporterLanguage()));
        RuneDes.Add(98, new RuneHealthLanguage(new SupporterLanguage()));
        RuneDes.Add(49, new RuneArmorLanguage(new VanguardLanguage()));
        RuneDes.Add(50, new RuneArmorLanguage(new VanguardLanguage()));
        RuneDes.Add(51, new RuneArmorLanguage(new VanguardLanguage()));
        RuneDes.Add(52, new RuneArmorLanguage(new ReaperLanguage()));
        RuneDes.Add(53, new RuneArmorLanguage(new ReaperLanguage()));
        RuneDes.Add(54, new RuneArmorLanguage(new ReaperLanguage()));
        RuneDes.Add(55, new RuneArmorLanguage(new SupporterLanguage()));
        RuneDes.Add(56, new RuneArmorLanguage(new SupporterLanguage()));
        RuneDes.Add(57, new RuneArmorLanguage(new SupporterLanguage()));
        RuneDes.Add(58, new RuneArmorLanguage(new CavalryLanguage()));
        RuneDes.Add(59, new RuneArmorLanguage(new CavalryLanguage()));
        RuneDes.Add(60, new RuneArmorLanguage(new CavalryLanguage()));
        RuneDes.Add(76, new RuneArmorLanguage(new GateLanguage()));
        RuneDes.Add(77, new RuneArmorLanguage(new GateLanguage()));
        RuneDes.Add(78, new RuneArmorLanguage(new GateLanguage()));
        RuneDes.Add(99, new RuneArmorLanguage(new ReaperLanguage()));
        RuneDes.Add(100, new RuneArmorLanguage(new ReaperLanguage()));
        RuneDes.Add(101, new RuneArmorLanguage(new ReaperLanguage()));
        RuneDes.Add(102, new RuneArmorLanguage(new SupporterLanguage()));
        RuneDes.Add(103, new RuneArmorLanguage(new SupporterLanguage()));
        RuneDes.Add(104, new RuneArmorLanguage(new SupporterLanguage()));

        // The fury ids 13–24 and the elite ids 87–92 use templates that override only four
        // languages, so for these ids the other languages come from BaseLanguageAdapter's own
        // methods.
        RuneDes.Add(13, new RuneFuryLanguage(new VanguardLanguage()));
        RuneDes.Add(14, new RuneFuryLanguage(new VanguardLanguage()));
        RuneDes.Add(15, new RuneFuryLanguage(new VanguardLanguage()));
        RuneDes.Add(16, new RuneFuryLanguage(new ReaperLanguage()));
        RuneDes.Add(17, new RuneFuryLanguage(new ReaperLanguage()));
        RuneDes.Add(18, new RuneFuryLanguage(new ReaperLanguage()));
        RuneDes.Add(19, new RuneFuryLanguage(new SupporterLanguage()));
        RuneDes.Add(20, new RuneFuryLanguage(new SupporterLanguage()));
        RuneDes.Add(21, new RuneFuryLanguage(new SupporterLanguage()));
        RuneDes.Add(22, new RuneFuryLanguage(new CavalryLanguage()));
        RuneDes.Add(23, new RuneFuryLanguage(new CavalryLanguage()));
        RuneDes.Add(24, new RuneFuryLanguage(new CavalryLanguage()));
        RuneDes.Add(87, new RuneEliteLanguage(new ReaperLanguage()));
        RuneDes.Add(88, new RuneEliteLanguage(new ReaperLanguage()));
        RuneDes.Add(89, new RuneEliteLanguage(new ReaperLanguage()));
        RuneDes.Add(90, new RuneEliteLanguage(new SupporterLanguage()));
        RuneDes.Add(91, new RuneEliteLanguage(new SupporterLanguage()));
        RuneDes.Add(92, new RuneEliteLanguage(new SupporterLanguage()));
    }

    /// <summary>
    /// Builds the resolver on the first read, running the whole constructor at that moment. Later
    /// reads return the same object.
    /// </summary>
    public static RuneDesResolver instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new RuneDesResolver();
            }
            return _instance;
        }
    }

    /// <summary>
    /// Reading instance here means the first call to resolve also builds the table. The call then
    /// goes on to _resolve.
    /// </summary>
    public static BaseLanguageAdapter resolve(int unitId)
    {
        return instance._resolve(unitId);
    }

    /// <summary>
    /// Uses ContainsKey before the indexer, so an unknown id returns null instead of throwing
    /// KeyNotFoundException. resolve(49), for example, gives RuneArmorLanguage around
    /// VanguardLanguage. resolve(79), resolve(80), resolve(0), any negative id and any id above 104
    /// give null, so callers must check before calling getText.
    /// </summary>
    public BaseLanguageAdapter _resolve(int unitId)
    {
        if (RuneDes.ContainsKey(unitId))
        {
            return RuneDes[unitId];
        }
        return null;
    }
}
