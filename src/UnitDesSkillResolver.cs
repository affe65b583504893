/*
 * Maps integer ids to skill-description language adapters through a single lazily created
 * instance. The first access to instance runs the private constructor, which fills DesSkills once
 * with 98 fixed entries. After that, resolve(id) goes through the instance to _resolve, which does
 * a dictionary lookup and returns the stored adapter, or null when the id has no entry. Nothing is
 * added or removed after construction, so the set of ids that resolve is fixed by the constructor
 * alone.
 */
using System.Collections.Generic;

public class UnitDesSkillResolver
{
    /// <summary>
    /// Stays null until the first read of instance; it is never reset afterwards, so every later
    /// read returns the same object and the same DesSkills table.
    /// </summary>
    private static UnitDesSkillResolver _instance = null;

    public static UnitDesSkillResolver instance {
        get
        {
            // The constructor runs only on the first call, when _instance is still null. That
            // single call pays for building all 98 adapters, and every later call reuses them.
            if (_instance == null)
            {
                _instance = new UnitDesSkillResolver();
            }
            return _instance;
        }
    }

    /// <summary>
    /// Holds id-to-adapter entries built once in the constructor. Each entry got its own new
    /// adapter, so keys such as 11, 1100 and 101100 hold three separate objects of the same type
    /// rather than one shared object.
    /// </summary>
    private Dictionary<int,BaseLanguageAdapter> DesSkills = new Dictionary<int,BaseLanguageAdapter>();
    /// <summary>
    /// Private, so the table can only be built through instance. Dictionary.Add throws
    /// ArgumentException on a repeated key, so adding an id that already appears below would make
    /// the first access to instance throw.
    /// </summary>
    private UnitDesSkillResolver()
    {
        // Short ids are the hundreds ids divided by 100: 11 maps to the same adapter type as 1100
        // (1100 / 100 = 11). No id 35 or 45 exists, so resolve(35) returns null.
        DesSkills.Add(11 , new Unit1100DesSkillLanguage());
        DesSkills.Add(12 , new Unit1200DesSkillLanguage());
        DesSkills.Add(13 , new Unit1300DesSkillLanguage());
        DesSkills.Add(14 , new Unit1400DesSkillLanguage());
        DesSkills.Add(15 , new Unit1500DesSkillLanguage());
        DesSkills.Add(16 , new Unit1600DesSkillLanguage());
        DesSkills.Add(21 , new Unit2100DesSkillLanguage());
        DesSkills.Add(22 , new Unit2200DesSkillLanguage());
        DesSkills.Add(23 , new Unit2300DesSkillLanguage());
        DesSkills.Add(24 , new Unit2400DesSkillLanguage());
        DesSkills.Add(25 , new Unit2500DesSkillLanguage());
        DesSkills.Add(26 , new Unit2600DesSkillLanguage());
        DesSkills.Add(31 , new Unit3100DesSkillLanguage());
        DesSkills.Add(32 , new Unit3200DesSkillLanguage());
        DesSkills.Add(33 , new Unit3300DesSkillLanguage());
        DesSkills.Add(34 , new Unit3400DesSkillLanguage());
        DesSkills.Add(36 , new Unit3600DesSkillLanguage());
        DesSkills.Add(41 , new Unit4100DesSkillLanguage());
        DesSkills.Add(42 , new Unit4200DesSkillLanguage());
        DesSkills.Add(43 , new Unit4300DesSkillLanguage());
        DesSkills.Add(44 , new Unit4400DesSkillLanguage());
        DesSkills.Add(46 , new Unit4600DesSkillLanguage());
        // Ids 1 to 4 follow the same divide-by-100 rule: 1 pairs with 100, and 4 pairs with 400.
        DesSkills.Add(1  , new Unit100DesSkillLanguage());
        DesSkills.Add(2  , new Unit200DesSkillLanguage());
        DesSkills.Add(3  , new Unit300DesSkillLanguage());
        DesSkills.Add(4  , new Unit400DesSkillLanguage());
        DesSkills.Add(51 , new Unit5100DesSkillLanguage());
        DesSkills.Add(52 , new Unit5200DesSkillLanguage());
        DesSkills.Add(53 , new Unit5300DesSkillLanguage());
        DesSkills.Add(54 , new Unit5400DesSkillLanguage());
        DesSkills.Add(61 , new Unit6100DesSkillLanguage());
        DesSkills.Add(62 , new Unit6200DesSkillLanguage());
        DesSkills.Add(63 , new Unit6300DesSkillLanguage());
        DesSkills.Add(64 , new Unit6400DesSkillLanguage());
        // The hundreds form of each short id above, with the same gaps: 3500 and 4500 are absent.
        DesSkills.Add(1100 , new Unit1100DesSkillLanguage());
        DesSkills.Add(1200 , new Unit1200DesSkillLanguage());
        DesSkills.Add(1300 , new Unit1300DesSkillLanguage());
        DesSkills.Add(1400 , new Unit1400DesSkillLanguage());
        DesSkills.Add(1500 , new Unit1500DesSkillLanguage());
        DesSkills.Add(1600 , new Unit1600DesSkillLanguage());
        DesSkills.Add(2100 , new Unit2100DesSkillLanguage());
        DesSkills.Add(2200 , new Unit2200DesSkillLanguage());
        DesSkills.Add(2300 , new Unit2300DesSkillLanguage());
        DesSkills.Add(2400 , new Unit2400DesSkillLanguage());
        DesSkills.Add(2500 , new Unit2500DesSkillLanguage());
        DesSkills.Add(2600 , new Unit2600DesSkillLanguage());
        DesSkills.Add(3100 , new Unit3100DesSkillLanguage());
        DesSkills.Add(3200 , new Unit3200DesSkillLanguage());
        DesSkills.Add(3300 , new Unit3300DesSkillLanguage());
        DesSkills.Add(3400 , new Unit3400DesSkillLanguage());
        DesSkills.Add(3600 , new Unit3600DesSkillLanguage());
        DesSkills.Add(4100 , new Unit4100DesSkillLanguage());
        DesSkills.Add(4200 , new Unit4200DesSkillLanguage());
        DesSkills.Add(4300 , new Unit4300DesSkillLanguage());
        DesSkills.Add(4400 , new Unit4400DesSkillLanguage());
        DesSkills.Add(4600 , new Unit4600DesSkillLanguage());
        DesSkills.Add(100  , new Unit100DesSkillLanguage());
        DesSkills.Add(200  , new Unit200DesSkillLanguage());
        DesSkills.Add(300  , new Unit300DesSkillLanguage());
        DesSkills.Add(400  , new Unit400DesSkillLanguage());
        DesSkills.Add(5100 , new Unit5100DesSkillLanguage());
        DesSkills.Add(5200 , new Unit5200DesSkillLanguage());
        DesSkills.Add(5300 , new Unit5300DesSkillLanguage());
        DesSkills.Add(5400 , new Unit5400DesSkillLanguage());
        DesSkills.Add(6100 , new Unit6100DesSkillLanguage());
        DesSkills.Add(6200 , new Unit6200DesSkillLanguage());
        DesSkills.Add(6300 , new Unit6300DesSkillLanguage());
        DesSkills.Add(6400 , new Unit6400DesSkillLanguage());
        // Long ids are 100000 plus a hundreds id, for example 101100 = 100000 + 1100. This block
        // has 30 entries and no forms for 100 to 400, so resolve(100100) returns null while
        // resolve(100) does not.
        DesSkills.Add(101100 , new Unit1100DesSkillLanguage());
        DesSkills.Add(101200 , new Unit1200DesSkillLanguage());
        DesSkills.Add(101300 , new Unit1300DesSkillLanguage());
        DesSkills.Add(101400 , new Unit1400DesSkillLanguage());
        DesSkills.Add(101500 , new Unit1500DesSkillLanguage());
        DesSkills.Add(101600 , new Unit1600DesSkillLanguage());
        DesSkills.Add(102100 , new Unit2100DesSkillLanguage());
        DesSkills.Add(102200 , new Unit2200DesSkillLanguage());
        DesSkills.Add(102300 , new Unit2300DesSkillLanguage());
        DesSkills.Add(102400 , new Unit2400DesSkillLanguage());
        DesSkills.Add(102500 , new Unit2500DesSkillLanguage());
        DesSkills.Add(102600 , new Unit2600DesSkillLanguage());
        DesSkills.Add(103100 , new Unit3100DesSkillLanguage());
        DesSkills.Add(103200 , new Unit3200DesSkillLanguage());
        DesSkills.Add(103300 , new Unit3300DesSkillLanguage());
        DesSkills.Add(103400 , new Unit3400DesSkillLanguage());
        DesSkills.Add(103600 , new Unit3600DesSkillLanguage());
        DesSkills.Add(104100 , new Unit4100DesSkillLanguage());
        DesSkills.Add(104200 , new Unit4200DesSkillLanguage());
        DesSkills.Add(104300 , new Unit4300DesSkillLanguage());
        DesSkills.Add(104400 , new Unit4400DesSkillLanguage());
        DesSkills.Add(104600 , new Unit4600DesSkillLanguage());
        DesSkills.Add(105100 , new Unit5100DesSkillLanguage());
        DesSkills.Add(105200 , new Unit5200DesSkillLanguage());
        DesSkills.Add(105300 , new Unit5300DesSkillLanguage());
        DesSkills.Add(105400 , new Unit5400DesSkillLanguage());
        DesSkills.Add(106100 , new Unit6100DesSkillLanguage());
        DesSkills.Add(106200 , new Unit6200DesSkillLanguage());
        DesSkills.Add(106300 , new Unit6300DesSkillLanguage());
        DesSkills.Add(106400 , new Unit6400DesSkillLanguage());
    }

    /// <summary>
    /// Goes through instance, so calling this first also builds the table. Example: resolve(2300)
    /// creates the singleton if needed, finds key 2300 and returns its Unit2300DesSkillLanguage. On
    /// every call, the same stored object comes back.
    /// </summary>
    public static BaseLanguageAdapter resolve(int unitId)
    {
        return instance._resolve(unitId);
    }

    /// <summary>
    /// Callers must handle a null result for any id missing from DesSkills, including 0, negative
    /// ids and 3500.
    /// </summary>
    public BaseLanguageAdapter _resolve(int unitId)
    {
        if (DesSkills.ContainsKey(unitId))
        {
            return DesSkills[unitId];
        }
        // An unknown id gives null rather than an exception, unlike reading the indexer directly.
        return null;
    }
}
