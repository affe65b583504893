/*
 * Gives English-only shield text, used for every language. Each call builds it by formatting
 * BattleConstant "AttackShieldCost" divided by 1000 with GameUtils.formatDateTime.
 */
using System;
using UnityEngine;

public class ShieldInfoLanguage: BaseLanguageAdapter {
    protected override string getEnglishText() {
        return String.Format(
            "Shields prevent attacks from others\nto raid Resources. Shields aren't\naffected by browsing targets or\nrevenge but they will shorten {0}\nif you start an attack.", 
            GameUtils.formatDateTime(BattleConstant.getLong("AttackShieldCost") / 1000L, false));
    }
}
