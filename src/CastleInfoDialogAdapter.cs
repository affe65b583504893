/// <summary>
/// Supplies the castle's info dialog: a prefab chosen by level, a localized title and note, and
/// gold and food rows pairing a localized label with a fixed center token and a formatted capacity.
/// </summary>
public class CastleInfoDialogAdapter : BaseInfoDialogAdapter
{
    private BuildingV2 b;

    private CastleV2 c;

    public CastleInfoDialogAdapter(BuildingV2 b)
    {
        this.b = b;
        // `as` gives null when b is not a CastleV2, and the capacity rows read c.
        c = b as CastleV2;
    }

    public override string getBuildingPrefabPath()
    {
        int level = b.level;
        // Levels fall into buckets: 1–3 give 1, 4–6 give 4, 7–9 give 7, 10 and up give 10. Level 8
        // yields Prefabs/Buildings/Castle/7/UI_Castle.
        int num = ((level >= 10) ? 10 : ((level >= 7) ? 7 : ((level >= 4) ? 4 : 1)));
        return string.Format("Prefabs/Buildings/Castle/{0}/UI_Castle", num);
    }

    public override string getInfoLine1Center()
    {
        return "&g;";
    }

    public override string getInfoLine1Right()
    {
        return GameUtils.formatNumber(c.getGoldCapacity(false));
    }

    public override string getInfoLine2Center()
    {
        return "&b;";
    }

    public override string getInfoLine2Right()
    {
        return GameUtils.formatNumber(c.getFoodCapacity(false));
    }

    public override string getNote()
    {
        return new NoteCastleInfo().getText();
    }

    public override string getTitle()
    {
        return new TitleCastleInfo(b).getText();
    }

    public override string getInfoLine1Left()
    {
        return new Left1CastleInfo().getText();
    }

    public override string getInfoLine2Left()
    {
        return new Left2CastleInfo().getText();
    }
}
