/*
 * Maps integer unit IDs to the adapter that supplies their display name, built once and kept for
 * the lifetime of the process. The constructor fills a dictionary with every known key; the static
 * instance property creates that object on first use, and resolve forwards to _resolve, which
 * returns the stored adapter or null when the ID is absent. Base IDs, upgraded IDs (base plus 50)
 * and a second upgraded scheme (100000 plus base) are registered, and the two upgraded keys of a
 * unit hold separate instances of the same class.
 */
using UnityEngine;
using System.Collections.Generic;

public class UnitNameResolver {

   /// <summary>
   /// Holds the single resolver; stays null until instance is first read.
   /// </summary>
   private static UnitNameResolver _instance;

   /// <summary>
   /// Values are built once in the constructor and handed out directly, so every lookup of a given
   /// key returns the same object.
   /// </summary>
   private Dictionary<int,BaseLanguageAdapter> unitNames = 
         new Dictionary<int, BaseLanguageAdapter>();

   /// <summary>
   /// Private, so the only instance comes from the instance property. Dictionary.Add throws
   /// ArgumentException on a repeated key, so listing an ID twice makes construction fail on first
   /// use.
   /// </summary>
   private UnitNameResolver() {

      // Human
      unitNames.Add(1100, new Name1100Language());           
      unitNames.Add(1200, new Name1200Language());           
      unitNames.Add(1300, new Name1300Language());           
      unitNames.Add(1400, new Name1400Language());           
      unitNames.Add(1600, new Name1600Language());           
      // Orc
      unitNames.Add(2100, new Name2100Language());           
      unitNames.Add(2200, new Name2200Language());           
      unitNames.Add(2300, new Name2300Language());           
      unitNames.Add(2400, new Name2400Language());           
      // Elf
      unitNames.Add(3100, new Name3100Language());           
      unitNames.Add(3200, new Name3200Language());           
      unitNames.Add(3300, new Name3300Language());           
      unitNames.Add(3400, new Name3400Language());           
      unitNames.Add(3600, new Name3600Language());           
      // Undead
      unitNames.Add(4100, new Name4100Language());           
      unitNames.Add(4200, new Name4200Language());           
      unitNames.Add(4300, new Name4300Language());           
      unitNames.Add(4400, new Name4400Language());           
      // Extra
      unitNames.Add(1500, new Name1500Language());           
      unitNames.Add(2500, new Name2500Language());           
      unitNames.Add(2600, new Name2600Language());           
      unitNames.Add(4600, new Name4600Language()); 

      // -------------------
      // Upgraded
      // -------------------

      // Human
      unitNames.Add(1150, new Name1150Language());           
      unitNames.Add(1250, new Name1250Language());           
      unitNames.Add(1350, new Name1350Language());           
      unitNames.Add(1450, new Name1450Language());           
      unitNames.Add(1550, new Name1550Language());           
      unitNames.Add(1650, new Name1650Language());
      // Orc
      unitNames.Add(2150, new Name2150Language());           
      unitNames.Add(2250, new Name2250Language());           
      unitNames.Add(2350, new Name2350Language());           
      unitNames.Add(2450, new Name2450Language());           
      unitNames.Add(2550, new Name2550Language());           
      unitNames.Add(2650, new Name2650Language());
      // Elf
      unitNames.Add(3150, new Name3150Language());           
      unitNames.Add(3250, new Name3250Language());           
      unitNames.Add(3350, new Name3350Language());           
      unitNames.Add(3450, new Name3450Language());           
      unitNames.Add(3650, new Name3650Language());
      // Undead
      unitNames.Add(4150, new Name4150Language());           
      unitNames.Add(4250, new Name4250Language());           
      unitNames.Add(4350, new Name4350Language());           
      unitNames.Add(4450, new Name4450Language());           
      unitNames.Add(4650, new Name4650Language());

      // Upgraded ID version.
      // Human
      unitNames.Add(101100, new Name1150Language());           
      unitNames.Add(101200, new Name1250Language());           
      unitNames.Add(101300, new Name1350Language());           
      unitNames.Add(101400, new Name1450Language());           
      unitNames.Add(101600, new Name1650Language());           
      // Orc
      unitNames.Add(102100, new Name2150Language());           
      unitNames.Add(102200, new Name2250Language());           
      unitNames.Add(102300, new Name2350Language());           
      unitNames.Add(102400, new Name2450Language());           
      // Elf
      unitNames.Add(103100, new Name3150Language());           
      unitNames.Add(103200, new Name3250Language());           
      unitNames.Add(103300, new Name3350Language());           
      unitNames.Add(103400, new Name3450Language());           
      unitNames.Add(103600, new Name3650Language());           
      // Undead
      unitNames.Add(104100, new Name4150Language());           
      unitNames.Add(104200, new Name4250Language());           
      unitNames.Add(104300, new Name4350Language());           
      unitNames.Add(104400, new Name4450Language());           
      // Extra
      unitNames.Add(101500, new Name1550Language());           
      unitNames.Add(102500, new Name2550Language());           
      unitNames.Add(102600, new Name2650Language());           
      unitNames.Add(104600, new Name4650Language()); 

      // Gates
      unitNames.Add(5100, new NameStellGateLanguage());           
      unitNames.Add(5200, new NameThornGateLanguage());           
      unitNames.Add(5300, new NameMagicGateLanguage());           
      unitNames.Add(5400, new NameMiracleGateLanguage());    

      // Towers
      unitNames.Add(6100, new NameCannonLanguage());           
      unitNames.Add(6200, new NameThunderLanguage());           
      unitNames.Add(6300, new NameIceLanguage());           
      unitNames.Add(6400, new NameFireTowerLanguage());           
    
      // Blessings
      unitNames.Add(100, new Name100Language());           
      unitNames.Add(200, new Name200Language());           
      unitNames.Add(300, new Name300Language());           
      unitNames.Add(400, new Name400Language());           

   }

   /// <summary>
   /// Creates the resolver on first read and returns that same object afterwards; the whole
   /// dictionary is built during that first read.
   /// </summary>
   public static UnitNameResolver instance {
      get {
         if(_instance == null) {
            _instance = new UnitNameResolver();
         }
         return _instance;
      }
   }

   /// <summary>
   /// Static entry point, so callers need no reference to the object; the first call triggers
   /// construction.
   /// </summary>
   public static BaseLanguageAdapter resolve(int unitId) {
      return instance._resolve(unitId);
   }

   /// <summary>
   /// Checking ContainsKey before indexing avoids the KeyNotFoundException the indexer alone
   /// throws. An unregistered ID such as 3500 returns null, so callers must check the result before
   /// using it.
   /// </summary>
   public BaseLanguageAdapter _resolve(int unitId) {

      if(unitNames.ContainsKey(unitId)) {
         return unitNames[unitId];
      }

      return null;
   }

}
