/*
 * Base analytics event: track runs debug logging, then the Unity, Facebook and game analytics
 * hooks in that order, each a no-op until a subclass overrides it.
 */
using UnityEngine;
using Sfs2X.Entities.Data;

public class LanvonoBaseTracking
{
    public LanvonoBaseTracking()
    {
    }

    public void track()
    {
        logTrackDebug();
        _unityTrack();
        _facebookTrack();
        _gameAnalyticTrack();
    }

    protected virtual void logTrackDebug()
    {
    }

    protected virtual void _unityTrack()
    {
    }

    protected virtual void _facebookTrack()
    {
        
    }

    protected virtual void _gameAnalyticTrack()
    {
    }
}
