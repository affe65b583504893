/*
 * Holds one recommendation: its kind, id and level, plus a display resource string and an
 * affordability flag (1 or 0, starting at 0) that providers set after construction and the sorter
 * orders by.
 */
using UnityEngine;

public class RecommendObject
{
    public RecommendObject(RecommendType type, int recId, int reclv)
    {
        this.type = type;
        this.recommendid = recId;
        this.recommendlevel = reclv;
        this.enoughCondition = 0;
    }

    public RecommendType type { get; private set; }

    public int recommendid { get; private set; }

    public int recommendlevel { get; private set; }

    public int enoughCondition { get; private set; }

    public string resource { get; private set; }

    public void setEnoughCondition(int enough)
    {
        this.enoughCondition = enough;
    }

    public void setResource(string resource)
    {
        this.resource = resource;
    }
}
