/*
 * A rising timer over the given start and end whose finish callback does nothing.
 */
using UnityEngine;

public class AutoReinforceUnitTimer : RisingTimer
{
    public AutoReinforceUnitTimer(long start, long end) : base(start, end)
    {

    }

    protected override void finished()
    {
        
    }
}
