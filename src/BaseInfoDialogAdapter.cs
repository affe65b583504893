/// <summary>
/// Supplies default dialog content: every member returns an empty string, or 0 for
/// playAnimWheatField, so a subclass overrides only the parts it shows. The members cover a title,
/// a note, a prefab path and four info rows of left, center and right cells;
/// CastleInfoDialogAdapter fills all three cells of the first two rows.
/// </summary>
public class BaseInfoDialogAdapter
{
	public virtual string getTitle()
	{
		return string.Empty;
	}

	public virtual string getBuildingPrefabPath()
	{
		return string.Empty;
	}

	public virtual string getNote()
	{
		return string.Empty;
	}

	public virtual string getInfoLine1Left()
	{
		return string.Empty;
	}

	public virtual string getInfoLine1Center()
	{
		return string.Empty;
	}

	public virtual string getInfoLine1Right()
	{
		return string.Empty;
	}

	public virtual string getInfoLine2Left()
	{
		return string.Empty;
	}

	public virtual string getInfoLine2Center()
	{
		return string.Empty;
	}

	public virtual string getInfoLine2Right()
	{
		return string.Empty;
	}

	public virtual string getInfoLine3Left()
	{
		return string.Empty;
	}

	public virtual string getInfoLine3Center()
	{
		return string.Empty;
	}

	public virtual string getInfoLine3Right()
	{
		return string.Empty;
	}

	public virtual string getInfoLine4Left()
	{
		return string.Empty;
	}

	public virtual string getInfoLine4Center()
	{
		return string.Empty;
	}

	public virtual string getInfoLine4Right()
	{
		return string.Empty;
	}

	public virtual int playAnimWheatField()
	{
		return 0;
	}
}
