/*
 * Orders top players by victory points from highest to lowest.
 */
using GameUtil;
using System.Collections;
using System.Collections.Generic;

public class TopPlayerSort: IComparer<TopPlayer>
{
    #region Compare
    /// <summary>
    /// A return of 1 when x has fewer points puts higher totals first. For example, vp 50 sorts
    /// before vp 30, and equal totals compare as 0.
    /// </summary>
    public int Compare(TopPlayer x, TopPlayer y)
    {
        if (x.vp < y.vp)
        {
            return 1;
        }
        else
        {
            if (x.vp == y.vp)
            {
                return 0;
            }
            else
            {
                return -1;
            }
        }
    }
    #endregion
}
