/*
 * Records one battle milestone as an analytics event named "Battle", built entirely in the
 * constructor from player data, battle type, stage, result, mode, and turn and round counts. The
 * same parameter dictionary goes to Facebook and Unity Analytics; the game analytics hook only
 * calls the empty base.
 */
using UnityEngine;
using UnityEngine.Analytics;
using System.Collections.Generic;
using Facebook.Unity;

public class LanvonoBattleFlowTracking : LanvonoBaseTracking
{
    public LanvonoBattleFlowTracking(BattleType battleType, BattleStage stage, IBattleAdapter adapter, int result = 1989, int turnCount = 0, int roundCount = 0)
    {
        this.parameters = LanvonoTrackingUtils.newParameterWithPlayerData();
        this.parameters.Add("battle_type", (int)battleType);
        this.parameters.Add("battle_type_name", battleType.ToString());
        // The battle type is stored as an int and the stage as its enum value, each with a
        // separate name string beside it.
        this.parameters.Add("stage", stage);
        this.parameters.Add("stage_name", stage.ToString());

        this.parameters.Add("result", result);

        // Mode is chosen by the adapter's runtime type: revenge, replay, or normal for any other
        // adapter, including null.
        if (adapter is RevengeBattleAdapter)
        {
            this.parameters.Add("battle_mode", "revenge");
        }
        else
        if (adapter is ReplayBattleAdapter)
        {
            this.parameters.Add("battle_mode", "replay");
        }
        else
        {
            this.parameters.Add("battle_mode", "normal");
        }
        
        this.parameters.Add("turn_count", turnCount);
        this.parameters.Add("round_count", roundCount);
    }

    public string eventName
    {
        get
        {
            return "Battle";
        }
    }
    public Dictionary<string, object> parameters { get; private set; }

    protected override void _facebookTrack()
    {
        FB.LogAppEvent(eventName, 0, this.parameters);
    }

    protected override void _gameAnalyticTrack()
    {
        base._gameAnalyticTrack();
    }

    protected override void _unityTrack()
    {
        Analytics.CustomEvent(eventName, this.parameters);
    }

    public override string ToString()
    {
        return string.Format("[LanvonoBattleFlowTracking: eventName={0}, parameters={1}]", this.eventName, LanvonoTrackingUtils.dictionary2String(this.parameters));
    }

    public enum BattleStage
    {
        scout,
        spell,
        start,
        end
    }
}
