/*
 * Fills the upgrade dialog for one academy building and acts on its two buttons. Every text is
 * read fresh from the BuildingV2 given to the constructor, and the localized parts come from
 * BaseLanguageAdapter subclasses. getUpgradeCost and getInstantCost also store the numbers they
 * display in fields, and onClicked reads those fields, so the dialog must ask for both costs
 * before a click is handled. A click is passed on to HomeSceneController or opens a further dialog
 * on the overlay canvas.
 */
using System;
using UnityEngine;

public class AcademyUpgradeDialogAdapter : BaseUpgradeDialogAdapter
{
    private BuildingV2 b;
    /// <summary>
    /// Cached by getUpgradeCost and read by onClicked; it stays 0 until that getter has run.
    /// </summary>
    private int upgradeCost;
    /// <summary>
    /// Cached by getInstantCost for the Instant branch of onClicked; it stays 0 until that getter
    /// has run.
    /// </summary>
    private int instantCost;

    public AcademyUpgradeDialogAdapter(BuildingV2 b)
    {
        this.b = b;
    }

    public override string getInfoUpgrade0()
    {
        return new NoteInfoEXP().getText();
    }

    public override string getInfoUpgrade1()
    {
        return "&x;";
    }

    public override string getInfoUpgrade2()
    {
        return string.Empty;
    }

    public override string getInfoUpgrade3()
    {
        // The gained XP is shown only when it is positive; zero or a negative value falls back to
        // the base class, which returns an empty string.
        int gainXP = b.getGainXP();
        if (gainXP > 0)
        {
            return b.getGainXP().ToString();
        }
        return base.getInfoUpgrade3();
    }

    public override string getNote()
    {
        int maxLevel = BattleConstant.getInt("Max HQ Level");
        // The comparison uses b.level - 1, so with a max of 10 the max note appears from level 11
        // on; level 10 gives 9 >= 10, which is false, and moves on to the castle check.
        if (b.level - 1 >= maxLevel)
        {
            return new NoteMaxCastle().getText();
        }
        // When BuildingManager reports the next level as blocked, the note names
        // b.requiredCastleLevel; otherwise the base class supplies an empty note.
        if (!BuildingManager.upgradable(b.id, b.level))
        {
            return new NoteNeedCastle(b.requiredCastleLevel).getText();
        }
        return base.getNote();
    }

    public override string getTitle()
    {
        // Level 0 means the academy is not built yet; any other level gets a title naming the next
        // level, so level 3 gives level 4.
        if (b.level == 0)
        {
            return new TitleBuildAcademy().getText();
        }
        return new TitleUpgradeAcademy(b.level + 1).getText();
    }

    public override string getUpgradeCost()
    {
        upgradeCost = b.upgradeCost;
        if (SmartFoxConnection.isEnoughGold(upgradeCost))
        {
            return upgradeCost.ToString();
        }
        // A rich-text colour tag turns the cost red when gold is short; the cached value is the
        // same in either case.
        return string.Format("<color=red>{0}</color>", upgradeCost.ToString());
    }

    public override string getInstantCost()
    {
        int t = GameUtils.exchangeMiliSecond2Diamond(b.buildTime);
        int g = GameUtils.exchangeRes2Diamond(ResourceType.gold, b.upgradeCost);
        // Time and gold are each converted to diamonds, summed, cut by 10% and rounded up: 20 + 15
        // = 35, and 35 times 0.9 is 31.5, which is shown as 32.
        instantCost = Mathf.CeilToInt((t + g) * 0.9f);
        return instantCost.ToString();
    }

    public override string getPath()
    {
        // The format argument is fixed at 1, so every level loads the same prefab folder.
        return string.Format("Prefabs/Buildings/Academy/{0}/UI_Academy", 1);
    }

    public override string getTime()
    {
        // buildTime, which is also passed to the millisecond exchange above, is divided by 1000 as
        // a float before formatting, so 90000 becomes 90.
        return GameUtils.formatDateTime(b.buildTime / 1000f);
    }

    public override void onClicked(BaseUpgradeDialogAdapter.Type type)
    {
        if (type == BaseUpgradeDialogAdapter.Type.Upgrade)
        {
            // The checks run in this order and only the first match acts: a pending server
            // command, busy builders, too little gold, and only then the real upgrade.
            if (HomeSceneController.instance.isSendingCommand2Server())
            {
                new BuildingSendFinishUpgradeTracking().tracking();
                new BuildingSendingFinishNotificationAdapter().show();
            }
            else if (HomeSceneController.instance.isBuildersAreBusy())
            {
                // The building closest to finishing is the one offered for a boost, so that a
                // builder is freed.
                BuildingV2 buildingC = HomeSceneController.instance.getBuildingUpgradingHaveSmallestRemainTime();
                // remainTime is converted to milliseconds as a long, to avoid int overflow
                // before the diamond exchange.
                int boostCost = GameUtils.exchangeMiliSecond2Diamond(buildingC.remainTime * 1000);
                BuildingBoostOtherDialog buildingBoostOtherB = new BuildingBoostOtherDialog(boostCost, buildingC);
                InstantDialog.static_Show(buildingBoostOtherB, OverlayCanvasController.getIns().transform);
            }
            else if (!SmartFoxConnection.isEnoughGold(upgradeCost))
            {
                // Diamonds are requested only for the gold shortfall: a cost of 1000 with 700 gold
                // passes 300.
                UpgradeBuildingSpendDiamondDialogAdapter adapter = new UpgradeBuildingSpendDiamondDialogAdapter(b.id,
                    upgradeCost - SmartFoxConnection.gold);
                SpendDiamondDialog.static_Show(adapter, OverlayCanvasController.getIns().transform);
            }
            else
            {
                HomeSceneController.instance.clientUpgradeBuilding(b.id);
            }
        }
        else if (type == BaseUpgradeDialogAdapter.Type.Instant)
        {
            // This uses the cost cached by getInstantCost. Too few diamonds opens the purchase
            // dialog; otherwise a confirmation dialog receives the building and that cost.
            if (!SmartFoxConnection.isEnoughDiamond(instantCost))
            {
                GetMoreDiamondDialog.static_show(OverlayCanvasController.getIns().transform);
            }
            else
            {
                BuildingInstantDialogAdapter adapter = new BuildingInstantDialogAdapter(b, instantCost);
                InstantDialog.static_Show(adapter, OverlayCanvasController.getIns().transform);
            }
        }
    }
}
