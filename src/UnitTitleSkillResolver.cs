/*
 * Maps unit ids to the localized skill title adapter for each unit. A lazily created singleton
 * fills one dictionary of 90 entries in its constructor, and the static resolve forwards to that
 * instance, so the first lookup pays for building every adapter. Each base skill id appears under
 * three keys: a four-digit form such as 2300, the same number plus 100000 such as 102300, and a
 * two-digit form such as 23. An unknown id returns null rather than an adapter.
 */
using System.Collections.Generic;
using UnityEngine;

public class UnitTitleSkillResolver
{
    /// <summary>
    /// Created on the first access to instance and kept from then on; nothing in this class resets
    /// it.
    /// </summary>
    private static UnitTitleSkillResolver _instance;
    /// <summary>
    /// Keys are unit ids. Each value is its own adapter object, so the three keys of one skill
    /// point to three separate instances of the same class.
    /// </summary>
    private Dictionary<int, BaseLanguageAdapter> unitTitleSkill = new Dictionary<int, BaseLanguageAdapter>();

    private UnitTitleSkillResolver()
    {

        // The first block holds thirty four-digit ids from 1100 to 6400, stepping by 100 within
        // each thousand; 3500, 4500, 5500, 5600 and 6500 are absent and resolve to null.
        // Dictionary.Add throws on a repeated key, so a new id must not duplicate any key in the
        // three blocks.
        unitTitleSkill.Add(1100, new TitleSkill1100Language());
        unitTitleSkill.Add(1200, new TitleSkill1200Language());
        unitTitleSkill.Add(1300, new TitleSkill1300Language());
        unitTitleSkill.Add(1400, new TitleSkill1400Language());
        unitTitleSkill.Add(1500, new TitleSkill1500Language());
        unitTitleSkill.Add(1600, new TitleSkill1600Language());
        unitTitleSkill.Add(2100, new TitleSkill2100Language());
        unitTitleSkill.Add(2200, new TitleSkill2200Language());
        unitTitleSkill.Add(2300, new TitleSkill2300Language());
        unitTitleSkill.Add(2400, new TitleSkill2400Language());
        unitTitleSkill.Add(2500, new TitleSkill2500Language());
        unitTitleSkill.Add(2600, new TitleSkill2600Language());
        unitTitleSkill.Add(3100, new TitleSkill3100Language());
        unitTitleSkill.Add(3200, new TitleSkill3200Language());
        unitTitleSkill.Add(3300, new TitleSkill3300Language());
        unitTitleSkill.Add(3400, new TitleSkill3400Language());
        unitTitleSkill.Add(3600, new TitleSkill3600Language());
        unitTitleSkill.Add(4100, new TitleSkill4100Language());
        unitTitleSkill.Add(4200, new TitleSkill4200Language());
        unitTitleSkill.Add(4300, new TitleSkill4300Language());
        unitTitleSkill.Add(4400, new TitleSkill4400Language());
        unitTitleSkill.Add(4600, new TitleSkill4600Language());
        unitTitleSkill.Add(5100, new TitleSkill5100Language());
        unitTitleSkill.Add(5200, new TitleSkill5200Language());
        unitTitleSkill.Add(5300, new TitleSkill5300Language());
        unitTitleSkill.Add(5400, new TitleSkill5400Language());
        unitTitleSkill.Add(6100, new TitleSkill6100Language());
        unitTitleSkill.Add(6200, new TitleSkill6200Language());
        unitTitleSkill.Add(6300, new TitleSkill6300Language());
        unitTitleSkill.Add(6400, new TitleSkill6400Language());
        // The second block repeats the first with 100000 added, using the same classes, so 101100
        // gets the title class of 1100.
        unitTitleSkill.Add(101100, new TitleSkill1100Language());
        unitTitleSkill.Add(101200, new TitleSkill1200Language());
        unitTitleSkill.Add(101300, new TitleSkill1300Language());
        unitTitleSkill.Add(101400, new TitleSkill1400Language());
        unitTitleSkill.Add(101500, new TitleSkill1500Language());
        unitTitleSkill.Add(101600, new TitleSkill1600Language());
        unitTitleSkill.Add(102100, new TitleSkill2100Language());
        unitTitleSkill.Add(102200, new TitleSkill2200Language());
        unitTitleSkill.Add(102300, new TitleSkill2300Language());
        unitTitleSkill.Add(102400, new TitleSkill2400Language());
        unitTitleSkill.Add(102500, new TitleSkill2500Language());
        unitTitleSkill.Add(102600, new TitleSkill2600Language());
        unitTitleSkill.Add(103100, new TitleSkill3100Language());
        unitTitleSkill.Add(103200, new TitleSkill3200Language());
        unitTitleSkill.Add(103300, new TitleSkill3300Language());
        unitTitleSkill.Add(103400, new TitleSkill3400Language());
        unitTitleSkill.Add(103600, new TitleSkill3600Language());
        unitTitleSkill.Add(104100, new TitleSkill4100Language());
        unitTitleSkill.Add(104200, new TitleSkill4200Language());
        unitTitleSkill.Add(104300, new TitleSkill4300Language());
        unitTitleSkill.Add(104400, new TitleSkill4400Language());
        unitTitleSkill.Add(104600, new TitleSkill4600Language());
        unitTitleSkill.Add(105100, new TitleSkill5100Language());
        unitTitleSkill.Add(105200, new TitleSkill5200Language());
        unitTitleSkill.Add(105300, new TitleSkill5300Language());
        unitTitleSkill.Add(105400, new TitleSkill5400Language());
        unitTitleSkill.Add(106100, new TitleSkill6100Language());
        unitTitleSkill.Add(106200, new TitleSkill6200Language());
        unitTitleSkill.Add(106300, new TitleSkill6300Language());
        unitTitleSkill.Add(106400, new TitleSkill6400Language());

        // The third block keys each id by its value divided by 100, so 2300 becomes 23, with the
        // same gaps as the first block.
        unitTitleSkill.Add(11, new TitleSkill1100Language());
        unitTitleSkill.Add(12, new TitleSkill1200Language());
        unitTitleSkill.Add(13, new TitleSkill1300Language());
        unitTitleSkill.Add(14, new TitleSkill1400Language());
        unitTitleSkill.Add(15, new TitleSkill1500Language());
        unitTitleSkill.Add(16, new TitleSkill1600Language());
        unitTitleSkill.Add(21, new TitleSkill2100Language());
        unitTitleSkill.Add(22, new TitleSkill2200Language());
        unitTitleSkill.Add(23, new TitleSkill2300Language());
        unitTitleSkill.Add(24, new TitleSkill2400Language());
        unitTitleSkill.Add(25, new TitleSkill2500Language());
        unitTitleSkill.Add(26, new TitleSkill2600Language());
        unitTitleSkill.Add(31, new TitleSkill3100Language());
        unitTitleSkill.Add(32, new TitleSkill3200Language());
        unitTitleSkill.Add(33, new TitleSkill3300Language());
        unitTitleSkill.Add(34, new TitleSkill3400Language());
        unitTitleSkill.Add(36, new TitleSkill3600Language());
        unitTitleSkill.Add(41, new TitleSkill4100Language());
        unitTitleSkill.Add(42, new TitleSkill4200Language());
        unitTitleSkill.Add(43, new TitleSkill4300Language());
        unitTitleSkill.Add(44, new TitleSkill4400Language());
        unitTitleSkill.Add(46, new TitleSkill4600Language());
        unitTitleSkill.Add(51, new TitleSkill5100Language());
        unitTitleSkill.Add(52, new TitleSkill5200Language());
        unitTitleSkill.Add(53, new TitleSkill5300Language());
        unitTitleSkill.Add(54, new TitleSkill5400Language());
        unitTitleSkill.Add(61, new TitleSkill6100Language());
        unitTitleSkill.Add(62, new TitleSkill6200Language());
        unitTitleSkill.Add(63, new TitleSkill6300Language());
        unitTitleSkill.Add(64, new TitleSkill6400Language());
    }

    public static UnitTitleSkillResolver instance
    {
        get
        {
            // The first get builds all 90 adapters; later calls return the same object.
            if (_instance == null)
            {
                _instance = new UnitTitleSkillResolver();
            }
            return _instance;
        }
    }

    /// <summary>
    /// This static entry point goes through instance, so it triggers construction on first use.
    /// </summary>
    public static BaseLanguageAdapter resolve(int unitId)
    {
        return instance._resolve(unitId);
    }

    public BaseLanguageAdapter _resolve(int unitId)
    {
        // Checking ContainsKey before the indexer avoids KeyNotFoundException, and a missing id,
        // including 0 or a negative one, gives null. A found id returns the stored adapter, the
        // same shared object on every call.
        if (unitTitleSkill.ContainsKey(unitId))
        {
            return unitTitleSkill[unitId];
        }
        return null;
    }
}
