/*
 * A rising timer between start and end that takes no action when it finishes.
 */
using UnityEngine;

public class BuilderTimer : RisingTimer
{
    public BuilderTimer(long start, long end) : base(start, end)
    {
    }

    protected override void finished()
    {
        
    }
}
