/*
 * Supplies display names for unit IDs as small adapter classes, one per name, each overriding the
 * ten per-language getters of BaseLanguageAdapter. In every class the English getter returns a
 * fixed literal and the nine other getters call it, so whichever language the base class asks for,
 * the same English string comes back. UnitNameResolver registers instances of these classes under
 * ID keys and hands them out; the classes hold no fields, so one instance can be shared by every
 * caller. Classes whose number ends in 50 put a color-tagged Elite in front of the plain name of
 * the class numbered 50 below.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Plain name for key 3100 in UnitNameResolver. Its counterpart Name3150Language puts the tagged
/// word Elite before this same word, so renaming one without the other breaks the pairing.
/// </summary>
public class Name3100Language : BaseLanguageAdapter {
   protected override string getSpanishText() {
      // Spanish has no text of its own; delegating to getEnglishText keeps a single literal to
      // edit.
      return getEnglishText();
   }
   protected override string getRussianText() {
      return getEnglishText();
   }
   protected override string getEnglishText() {
      // The only literal in the class: every other getter routes here, so changing this string
      // changes the name in all ten languages at once.
      return "Markman";
   }
   protected override string getItalianText(){
      return getEnglishText();
   }
   protected override string getChineseSimpleText(){
      return getEnglishText();
   }
   protected override string getChineseTradText(){
      return getEnglishText();
   }
   protected override string getJapaneseText(){
      return getEnglishText();
   }
   protected override string getGermanText(){
      return getEnglishText();
   }
   protected override string getFrenchText(){
      return getEnglishText();
   }
   protected override string getVietNamText() {
      return getEnglishText();
   }
}

/// <summary>
/// Reached through two resolver keys, 3150 and 103100, each holding its own instance; both return
/// the same string because the class keeps no state.
/// </summary>
public class Name3150Language : BaseLanguageAdapter {
   protected override string getSpanishText() {
      return getEnglishText();
   }
   protected override string getRussianText() {
      return getEnglishText();
   }
   protected override string getEnglishText() {
      // The color tag is part of the returned string, so code that measures or compares this name
      // sees the markup characters as well as the visible words Elite Markman.
      return "<color='#fed820'>Elite</color> Markman";
   }
   protected override string getItalianText(){
      return getEnglishText();
   }
   protected override string getChineseSimpleText(){
      return getEnglishText();
   }
   protected override string getChineseTradText(){
      return getEnglishText();
   }
   protected override string getJapaneseText(){
      return getEnglishText();
   }
   protected override string getGermanText(){
      return getEnglishText();
   }
   protected override string getFrenchText(){
      return getEnglishText();
   }
   protected override string getVietNamText() {
      return getEnglishText();
   }
}

/// <summary>
/// Plain name for key 3200. Like every class here it has no fields, so the single instance cached
/// by the resolver can be reused on every lookup.
/// </summary>
public class Name3200Language : BaseLanguageAdapter {
   protected override string getSpanishText() {
      return getEnglishText();
   }
   protected override string getRussianText() {
      return getEnglishText();
   }
   protected override string getEnglishText() {
      // Returned unchanged for Russian, Italian and the rest, since each of their getters calls
      // this one.
      return "Hunter";
   }
   protected override string getItalianText(){
      return getEnglishText();
   }
   protected override string getChineseSimpleText(){
      return getEnglishText();
   }
   protected override string getChineseTradText(){
      return getEnglishText();
   }
   protected override string getJapaneseText(){
      return getEnglishText();
   }
   protected override string getGermanText(){
      return getEnglishText();
   }
   protected override string getFrenchText(){
      return getEnglishText();
   }
   protected override string getVietNamText() {
      return getEnglishText();
   }
}

/// <summary>
/// Upgraded form of Name3200Language, registered under keys 3250 and 103200; the text is the
/// lower-tier name with the Elite tag placed in front.
/// </summary>
public class Name3250Language : BaseLanguageAdapter {
   protected override string getSpanishText() {
      return getEnglishText();
   }
   protected override string getRussianText() {
      return getEnglishText();
   }
   protected override string getEnglishText() {
      // Example: resolve(103200) finds an instance of this class, and any language getter on it
      // yields this exact tagged string.
      return "<color='#fed820'>Elite</color> Hunter";
   }
   protected override string getItalianText(){
      return getEnglishText();
   }
   protected override string getChineseSimpleText(){
      return getEnglishText();
   }
   protected override string getChineseTradText(){
      return getEnglishText();
   }
   protected override string getJapaneseText(){
      return getEnglishText();
   }
   protected override string getGermanText(){
      return getEnglishText();
   }
   protected override string getFrenchText(){
      return getEnglishText();
   }
   protected override string getVietNamText() {
      return getEnglishText();
   }
}

/// <summary>
/// Plain name for key 3300. To give one language its own wording, replace that getter's body with a
/// literal and leave the others delegating.
/// </summary>
public class Name3300Language : BaseLanguageAdapter {
   protected override string getSpanishText() {
      return getEnglishText();
   }
   protected override string getRussianText() {
      return getEnglishText();
   }
   protected override string getEnglishText() {
      return "Bomber";
   }
   protected override string getItalianText(){
      return getEnglishText();
   }
   protected override string getChineseSimpleText(){
      return getEnglishText();
   }
   protected override string getChineseTradText(){
      return getEnglishText();
   }
   protected override string getJapaneseText(){
      return getEnglishText();
   }
   protected override string getGermanText(){
      return getEnglishText();
   }
   protected override string getFrenchText(){
      return getEnglishText();
   }
   protected override string getVietNamText() {
      return getEnglishText();
   }
}

/// <summary>
/// Upgraded counterpart of Name3300Language under keys 3350 and 103300. The color value inside the
/// tag is repeated in every Elite class, so changing it means editing each one.
/// </summary>
public class Name3350Language : BaseLanguageAdapter {
   protected override string getSpanishText() {
      return getEnglishText();
   }
   protected override string getRussianText() {
      return getEnglishText();
   }
   protected override string getEnglishText() {
      return "<color='#fed820'>Elite</color> Bomber";
   }
   protected override string getItalianText(){
      return getEnglishText();
   }
   protected override string getChineseSimpleText(){
      return getEnglishText();
   }
   protected override string getChineseTradText(){
      return getEnglishText();
   }
   protected override string getJapaneseText(){
      return getEnglishText();
   }
   protected override string getGermanText(){
      return getEnglishText();
   }
   protected override string getFrenchText(){
      return getEnglishText();
   }
   protected override string getVietNamText() {
      return getEnglishText();
   }
}

/// <summary>
/// Plain name for key 3400, paired with Name3450Language for the upgraded form.
/// </summary>
public class Name3400Language : BaseLanguageAdapter {
   protected override string getSpanishText() {
      return getEnglishText();
   }
   protected override string getRussianText() {
      return getEnglishText();
   }
   protected override string getEnglishText() {
      return "Hurler";
   }
   protected override string getItalianText(){
      return getEnglishText();
   }
   protected override string getChineseSimpleText(){
      return getEnglishText();
   }
   protected override string getChineseTradText(){
      return getEnglishText();
   }
   protected override string getJapaneseText(){
      return getEnglishText();
   }
   protected override string getGermanText(){
      return getEnglishText();
   }
   protected override string getFrenchText(){
      return getEnglishText();
   }
   protected override string getVietNamText() {
      return getEnglishText();
   }
}

/// <summary>
/// Registered under keys 3450 and 103400; like the other Elite classes, its text is the tag, one
/// space, then the base name.
/// </summary>
public class Name3450Language : BaseLanguageAdapter {
   protected override string getSpanishText() {
      return getEnglishText();
   }
   protected override string getRussianText() {
      return getEnglishText();
   }
   protected override string getEnglishText() {
      // Calls from the nine other getters land here, so no language ever sees the untagged Hurler
      // through this class.
      return "<color='#fed820'>Elite</color> Hurler";
   }
   protected override string getItalianText(){
      return getEnglishText();
   }
   protected override string getChineseSimpleText(){
      return getEnglishText();
   }
   protected override string getChineseTradText(){
      return getEnglishText();
   }
   protected override string getJapaneseText(){
      return getEnglishText();
   }
   protected override string getGermanText(){
      return getEnglishText();
   }
   protected override string getFrenchText(){
      return getEnglishText();
   }
   protected override string getVietNamText() {
      return getEnglishText();
   }
}

/// <summary>
/// Plain name for key 3600, the last base entry the resolver lists under Elf.
/// </summary>
public class Name3600Language : BaseLanguageAdapter {
   protected override string getSpanishText() {
      return getEnglishText();
   }
   protected override string getRussianText() {
      return getEnglishText();
   }
   protected override string getEnglishText() {
      return "Archer";
   }
   protected override string getItalianText(){
      return getEnglishText();
   }
   protected override string getChineseSimpleText(){
      return getEnglishText();
   }
   protected override string getChineseTradText(){
      return getEnglishText();
   }
   protected override string getJapaneseText(){
      return getEnglishText();
   }
   protected override string getGermanText(){
      return getEnglishText();
   }
   protected override string getFrenchText(){
      return getEnglishText();
   }
   protected override string getVietNamText() {
      return getEnglishText();
   }
}

/// <summary>
/// Upgraded counterpart of Name3600Language, reached through keys 3650 and 103600.
/// </summary>
public class Name3650Language : BaseLanguageAdapter {
   protected override string getSpanishText() {
      return getEnglishText();
   }
   protected override string getRussianText() {
      return getEnglishText();
   }
   protected override string getEnglishText() {
      return "<color='#fed820'>Elite</color> Archer";
   }
   protected override string getItalianText(){
      return getEnglishText();
   }
   protected override string getChineseSimpleText(){
      return getEnglishText();
   }
   protected override string getChineseTradText(){
      return getEnglishText();
   }
   protected override string getJapaneseText(){
      return getEnglishText();
   }
   protected override string getGermanText(){
      return getEnglishText();
   }
   protected override string getFrenchText(){
      return getEnglishText();
   }
   protected override string getVietNamText() {
      return getEnglishText();
   }
}

/// <summary>
/// Name for key 400, the only class in this file without an Elite counterpart; the resolver files
/// it under Blessings with keys 100, 200 and 300.
/// </summary>
public class Name400Language : BaseLanguageAdapter {
   protected override string getSpanishText() {
      return getEnglishText();
   }
   protected override string getRussianText() {
      return getEnglishText();
   }
   protected override string getEnglishText() {
      // No tag here, so the returned text is exactly the visible word.
      return "Blessing";
   }
   protected override string getItalianText(){
      return getEnglishText();
   }
   protected override string getChineseSimpleText(){
      return getEnglishText();
   }
   protected override string getChineseTradText(){
      return getEnglishText();
   }
   protected override string getJapaneseText(){
      return getEnglishText();
   }
   protected override string getGermanText(){
      return getEnglishText();
   }
   protected override string getFrenchText(){
      return getEnglishText();
   }
   protected override string getVietNamText() {
      return getEnglishText();
   }
}

/// <summary>
/// Plain name for key 4100, first of the Undead block in the resolver. Every getter returns a
/// non-null literal, so callers that got this adapter need no null check on the text.
/// </summary>
public class Name4100Language : BaseLanguageAdapter {
   protected override string getSpanishText() {
      return getEnglishText();
   }
   protected override string getRussianText() {
      return getEnglishText();
   }
   protected override string getEnglishText() {
      return "Knight";
   }
   protected override string getItalianText(){
      return getEnglishText();
   }
   protected override string getChineseSimpleText(){
      return getEnglishText();
   }
   protected override string getChineseTradText(){
      return getEnglishText();
   }
   protected override string getJapaneseText(){
      return getEnglishText();
   }
   protected override string getGermanText(){
      return getEnglishText();
   }
   protected override string getFrenchText(){
      return getEnglishText();
   }
   protected override string getVietNamText() {
      return getEnglishText();
   }
}

/// <summary>
/// Keys 4150 and 104100 both lead to instances of this class, giving the same tagged Knight name
/// either way.
/// </summary>
public class Name4150Language : BaseLanguageAdapter {
   protected override string getSpanishText() {
      return getEnglishText();
   }
   protected override string getRussianText() {
      return getEnglishText();
   }
   protected override string getEnglishText() {
      return "<color='#fed820'>Elite</color> Knight";
   }
   protected override string getItalianText(){
      return getEnglishText();
   }
   protected override string getChineseSimpleText(){
      return getEnglishText();
   }
   protected override string getChineseTradText(){
      return getEnglishText();
   }
   protected override string getJapaneseText(){
      return getEnglishText();
   }
   protected override string getGermanText(){
      return getEnglishText();
   }
   protected override string getFrenchText(){
      return getEnglishText();
   }
   protected override string getVietNamText() {
      return getEnglishText();
   }
}

/// <summary>
/// Plain name for key 4200, paired with Name4250Language.
/// </summary>
public class Name4200Language : BaseLanguageAdapter {
   protected override string getSpanishText() {
      return getEnglishText();
   }
   protected override string getRussianText() {
      return getEnglishText();
   }
   protected override string getEnglishText() {
      return "Centaur";
   }
   protected override string getItalianText(){
      return getEnglishText();
   }
   protected override string getChineseSimpleText(){
      return getEnglishText();
   }
   protected override string getChineseTradText(){
      return getEnglishText();
   }
   protected override string getJapaneseText(){
      return getEnglishText();
   }
   protected override string getGermanText(){
      return getEnglishText();
   }
   protected override string getFrenchText(){
      return getEnglishText();
   }
   protected override string getVietNamText() {
      return getEnglishText();
   }
}

/// <summary>
/// Upgraded counterpart of Name4200Language under keys 4250 and 104200.
/// </summary>
public class Name4250Language : BaseLanguageAdapter {
   protected override string getSpanishText() {
      return getEnglishText();
   }
   protected override string getRussianText() {
      return getEnglishText();
   }
   protected override string getEnglishText() {
      return "<color='#fed820'>Elite</color> Centaur";
   }
   protected override string getItalianText(){
      return getEnglishText();
   }
   protected override string getChineseSimpleText(){
      return getEnglishText();
   }
   protected override string getChineseTradText(){
      return getEnglishText();
   }
   protected override string getJapaneseText(){
      return getEnglishText();
   }
   protected override string getGermanText(){
      return getEnglishText();
   }
   protected override string getFrenchText(){
      return getEnglishText();
   }
   protected override string getVietNamText() {
      return getEnglishText();
   }
}

/// <summary>
/// Plain name for key 4300; its Elite form is Name4350Language.
/// </summary>
public class Name4300Language : BaseLanguageAdapter {
   protected override string getSpanishText() {
      return getEnglishText();
   }
   protected override string getRussianText() {
      return getEnglishText();
   }
   protected override string getEnglishText() {
      return "Raider";
   }
   protected override string getItalianText(){
      return getEnglishText();
   }
   protected override string getChineseSimpleText(){
      return getEnglishText();
   }
   protected override string getChineseTradText(){
      return getEnglishText();
   }
   protected override string getJapaneseText(){
      return getEnglishText();
   }
   protected override string getGermanText(){
      return getEnglishText();
   }
   protected override string getFrenchText(){
      return getEnglishText();
   }
   protected override string getVietNamText() {
      return getEnglishText();
   }
}

/// <summary>
/// Reached through keys 4350 and 104300; the markup is returned as-is, so whatever displays it
/// decides whether the tag is shown as color or as literal characters.
/// </summary>
public class Name4350Language : BaseLanguageAdapter {
   protected override string getSpanishText() {
      return getEnglishText();
   }
   protected override string getRussianText() {
      return getEnglishText();
   }
   protected override string getEnglishText() {
      return "<color='#fed820'>Elite</color> Raider";
   }
   protected override string getItalianText(){
      return getEnglishText();
   }
   protected override string getChineseSimpleText(){
      return getEnglishText();
   }
   protected override string getChineseTradText(){
      return getEnglishText();
   }
   protected override string getJapaneseText(){
      return getEnglishText();
   }
   protected override string getGermanText(){
      return getEnglishText();
   }
   protected override string getFrenchText(){
      return getEnglishText();
   }
   protected override string getVietNamText() {
      return getEnglishText();
   }
}

/// <summary>
/// Plain name for key 4400, the last base entry the resolver lists under Undead.
/// </summary>
public class Name4400Language : BaseLanguageAdapter {
   protected override string getSpanishText() {
      return getEnglishText();
   }
   protected override string getRussianText() {
      return getEnglishText();
   }
   protected override string getEnglishText() {
      return "Nemesis";
   }
   protected override string getItalianText(){
      return getEnglishText();
   }
   protected override string getChineseSimpleText(){
      return getEnglishText();
   }
   protected override string getChineseTradText(){
      return getEnglishText();
   }
   protected override string getJapaneseText(){
      return getEnglishText();
   }
   protected override string getGermanText(){
      return getEnglishText();
   }
   protected override string getFrenchText(){
      return getEnglishText();
   }
   protected override string getVietNamText() {
      return getEnglishText();
   }
}

/// <summary>
/// Upgraded counterpart of Name4400Language, reached through keys 4450 and 104400.
/// </summary>
public class Name4450Language : BaseLanguageAdapter {
   protected override string getSpanishText() {
      return getEnglishText();
   }
   protected override string getRussianText() {
      return getEnglishText();
   }
   protected override string getEnglishText() {
      return "<color='#fed820'>Elite</color> Nemesis";
   }
   protected override string getItalianText(){
      return getEnglishText();
   }
   protected override string getChineseSimpleText(){
      return getEnglishText();
   }
   protected override string getChineseTradText(){
      return getEnglishText();
   }
   protected override string getJapaneseText(){
      return getEnglishText();
   }
   protected override string getGermanText(){
      return getEnglishText();
   }
   protected override string getFrenchText(){
      return getEnglishText();
   }
   protected override string getVietNamText() {
      return getEnglishText();
   }
}

/// <summary>
/// Plain name for key 4600, which the resolver lists under Extra rather than with the other Undead
/// keys.
/// </summary>
public class Name4600Language : BaseLanguageAdapter {
   protected override string getSpanishText() {
      return getEnglishText();
   }
   protected override string getRussianText() {
      return getEnglishText();
   }
   protected override string getEnglishText() {
      return "Scorpion";
   }
   protected override string getItalianText(){
      return getEnglishText();
   }
   protected override string getChineseSimpleText(){
      return getEnglishText();
   }
   protected override string getChineseTradText(){
      return getEnglishText();
   }
   protected override string getJapaneseText(){
      return getEnglishText();
   }
   protected override string getGermanText(){
      return getEnglishText();
   }
   protected override string getFrenchText(){
      return getEnglishText();
   }
   protected override string getVietNamText() {
      return getEnglishText();
   }
}

/// <summary>
/// Upgraded counterpart of Name4600Language: key 4650 is listed under the upgraded Undead block and
/// 104600 under the upgraded Extra block, and both return this tagged Scorpion name.
/// </summary>
public class Name4650Language : BaseLanguageAdapter {
   protected override string getSpanishText() {
      return getEnglishText();
   }
   protected override string getRussianText() {
      return getEnglishText();
   }
   protected override string getEnglishText() {
      // Every getter returns this string, so every language shows the same tagged name.
      return "<color='#fed820'>Elite</color> Scorpion";
   }
   protected override string getItalianText(){
      return getEnglishText();
   }
   protected override string getChineseSimpleText(){
      return getEnglishText();
   }
   protected override string getChineseTradText(){
      return getEnglishText();
   }
   protected override string getJapaneseText(){
      return getEnglishText();
   }
   protected override string getGermanText(){
      return getEnglishText();
   }
   protected override string getFrenchText(){
      return getEnglishText();
   }
   protected override string getVietNamText() {
      return getEnglishText();
   }
}
