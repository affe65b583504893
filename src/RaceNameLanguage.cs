/*
 * Gives race-and-role labels as BaseLanguageAdapter subclasses: Elf and Human each have Cavalry,
 * Vanguard, Reaper and Supporter, and Orc has Cavalry, Vanguard and Reaper. Each class declares
 * getEnglishText first and its nine other language overrides return that result, so every language
 * shows the same English label. The class with no role in its name is the one that returns the
 * Vanguard label. None of the classes has fields, so one instance per label can serve every
 * caller.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Label for elf cavalry. Declaring the English getter first changes nothing at run time; override
/// order in C# does not matter.
/// </summary>
public class UnitRaceElfCavalryLanguage : BaseLanguageAdapter { 
   protected override string getEnglishText() {
      // Single source of the text; editing it changes the label in all ten languages.
      return "Elf Cavalry";
   }
   protected override string getSpanishText(){
      return getEnglishText();
   }
   protected override string getRussianText(){
      return getEnglishText();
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
/// The name carries no role, yet the text is the Vanguard label, so look up by returned text rather
/// than guessing from the class name.
/// </summary>
public class UnitRaceElfLanguage : BaseLanguageAdapter { 
   protected override string getEnglishText() {
      return "Elf Vanguard";
   }
   protected override string getSpanishText(){
      return getEnglishText();
   }
   protected override string getRussianText(){
      return getEnglishText();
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
/// Label for the elf reaper; no language has its own wording, each getter below forwards to the
/// English one.
/// </summary>
public class UnitRaceElfReaperLanguage : BaseLanguageAdapter { 
   protected override string getEnglishText() {
      return "Elf Reaper";
   }
   protected override string getSpanishText(){
      return getEnglishText();
   }
   protected override string getRussianText(){
      return getEnglishText();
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
/// Label for the elf supporter. To localize, give a getter its own literal; the rest keep falling
/// back to English.
/// </summary>
public class UnitRaceElfSupporterLanguage : BaseLanguageAdapter { 
   protected override string getEnglishText() {
      return "Elf Supporter";
   }
   protected override string getSpanishText(){
      return getEnglishText();
   }
   protected override string getRussianText(){
      return getEnglishText();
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
/// Cavalry label for the human race; the literal is returned exactly as typed, including its letter
/// case.
/// </summary>
public class UnitRaceHumanCavalryLanguage : BaseLanguageAdapter { 
   protected override string getEnglishText() {
      return "Human CaValry";
   }
   protected override string getSpanishText(){
      return getEnglishText();
   }
   protected override string getRussianText(){
      return getEnglishText();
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
/// Another role-less class name whose text is the Vanguard label, matching the Elf and Orc classes
/// named the same way.
/// </summary>
public class UnitRaceHumanLanguage : BaseLanguageAdapter { 
   protected override string getEnglishText() {
      return "Human Vanguard";
   }
   protected override string getSpanishText(){
      return getEnglishText();
   }
   protected override string getRussianText(){
      return getEnglishText();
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
/// Label for the human reaper; all ten overrides resolve to this one string.
/// </summary>
public class UnitRaceHumanReaperLanguage : BaseLanguageAdapter { 
   protected override string getEnglishText() {
      return "Human Reaper";
   }
   protected override string getSpanishText(){
      return getEnglishText();
   }
   protected override string getRussianText(){
      return getEnglishText();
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
/// Label for the human supporter, the last human role in this file.
/// </summary>
public class UnitRaceHumanSupporterLanguage : BaseLanguageAdapter { 
   protected override string getEnglishText() {
      return "Human Supporter";
   }
   protected override string getSpanishText(){
      return getEnglishText();
   }
   protected override string getRussianText(){
      return getEnglishText();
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
/// Cavalry label for the orc race; the Orc group has three classes, as no Orc Supporter class is
/// declared.
/// </summary>
public class UnitRaceOrcCavalryLanguage : BaseLanguageAdapter { 
   protected override string getEnglishText() {
      return "Orc Cavalry";
   }
   protected override string getSpanishText(){
      return getEnglishText();
   }
   protected override string getRussianText(){
      return getEnglishText();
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
/// Role-less class name returning the Orc Vanguard label, following the same naming as the Elf and
/// Human Vanguard classes.
/// </summary>
public class UnitRaceOrcLanguage : BaseLanguageAdapter { 
   protected override string getEnglishText() {
      return "Orc Vanguard";
   }
   protected override string getSpanishText(){
      return getEnglishText();
   }
   protected override string getRussianText(){
      return getEnglishText();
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
/// Label for the orc reaper; like every class here it returns a non-null literal for any language.
/// </summary>
public class UnitRaceOrcReaperLanguage : BaseLanguageAdapter { 
   protected override string getEnglishText() {
      // Every other getter in this class returns this string unchanged.
      return "Orc Reaper";
   }
   protected override string getSpanishText(){
      return getEnglishText();
   }
   protected override string getRussianText(){
      return getEnglishText();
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
