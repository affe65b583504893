/*
 * A rising timer spanning the given start and end; its finish callback is empty.
 */
using UnityEngine;

public class BoostRewardTimer : RisingTimer
{
    public BoostRewardTimer(long start, long end) : base(start, end)
    {
    }

    protected override void finished()
    {
        
    }
}
