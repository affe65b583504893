/*
 * Sends a caller-named analytics event to Facebook and Unity Analytics, with optional data given
 * as a dictionary or copied from a SmartFox object. When there is no data, or the dictionary is
 * empty, each service gets the bare event name instead of an empty parameter set.
 */
using UnityEngine;
using System.Collections.Generic;
using Sfs2X.Entities.Data;
using Facebook.Unity;
using UnityEngine.Analytics;

public class LanvonoCustomTracking : LanvonoBaseTracking
{
    /// <summary>
    /// Leaves eventData null, which haveEventData treats as no data.
    /// </summary>
    public LanvonoCustomTracking(string customEventName)
    {
        this.eventName = customEventName;
    }

    public LanvonoCustomTracking(string customEventName, Dictionary<string, object> eventData)
    {
        this.eventName = customEventName;
        this.eventData = eventData;
    }

    /// <summary>
    /// Copies each key's raw value out of the SmartFox object into a new dictionary, so an object
    /// with "level" 3 and "win" true becomes the same two entries holding plain values.
    /// </summary>
    public LanvonoCustomTracking(string customEventName, ISFSObject oData)
    {
        this.eventName = customEventName;
        string[] keys = oData.GetKeys();
        this.eventData = new Dictionary<string, object>();
        string key = string.Empty;
        for (int i = 0; i < keys.Length; i++)
        {
            key = keys[i];
            this.eventData.Add(key, oData.GetData(key).Data);
        }
    }

    public string eventName { get; protected set; }

    public Dictionary<string, object> eventData { get; protected set; }

    private bool haveEventData()
    {
        return this.eventData != null && this.eventData.Count > 0;
    }

    protected override void _facebookTrack()
    {
        if (haveEventData())
        {
            FB.LogAppEvent(eventName, 0, this.eventData);
        }
        else
        {
            FB.LogAppEvent(eventName);
        }
    }

    protected override void _unityTrack()
    {
        if (haveEventData())
        {
            Analytics.CustomEvent(eventName, this.eventData);
        }
        else
        {
            Analytics.CustomEvent(eventName);
        }
    }

    protected override void _gameAnalyticTrack()
    {
        base._gameAnalyticTrack();
    }
    public override string ToString()
    {
        return string.Format("[LanvonoCustomTracking: eventName={0}, eventData={1}]", eventName, LanvonoTrackingUtils.dictionary2String(eventData));
    }
}
