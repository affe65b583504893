/*
 * Shared comparer that orders recommendations by enoughCondition descending, so affordable entries
 * (1) precede unaffordable ones (0); equal flags compare as equal, with no further ordering.
 */
using System.Collections.Generic;

public class RecommendObjectSort : IComparer<RecommendObject>
{
    private static RecommendObjectSort ins;

    public static RecommendObjectSort getIns()
    {
        if (ins == null)
        {
            ins = new RecommendObjectSort();
        }
        return ins;
    }

    public int Compare(RecommendObject x, RecommendObject y)
    {
        if (x.enoughCondition > y.enoughCondition)
        {
            return -1;
        }
        else if (x.enoughCondition == y.enoughCondition)
        {
            return 0;
        }
        return 1;
    }
}
