/*
 * Tracks a completed in-app purchase as a "LanvonoIAP" event, looking the product up by id and
 * adding its id, localized price and currency to the player data. Facebook gets both a purchase
 * log and the named event.
 */
using UnityEngine;
using System.Collections.Generic;
using Sfs2X.Entities.Data;
using Facebook.Unity;
using UnityEngine.Analytics;

public class LanvonoIAPTracking : LanvonoBaseTracking
{
    private PaymentProduct product;
    public LanvonoIAPTracking(string iapId)
    {
        this.product = LanvonoPaymentController.getIns().getPaymentProduct(iapId);

        // An unknown id leaves product and parameters null, and Facebook tracking then does
        // nothing.
        if (product != null)
        {
            this.parameters = LanvonoTrackingUtils.newParameterWithPlayerData();
            this.parameters.Add("itemId", iapId);
            this.parameters.Add("localizedPrice", (float)this.product.localizedPrice);
            this.parameters.Add("isoCurrencyCode", this.product.isoCurrencyCode);
        }
    }

    public string eventName
    {
        get
        {
            return "LanvonoIAP";
        }
    }
    public Dictionary<string, object> parameters { get; private set; }

    public override string ToString()
    {
        return string.Format("[LanvonoIAPTracking: eventName={0}, parameters={1}]", this.eventName, LanvonoTrackingUtils.dictionary2String(this.parameters));
    }

    protected override void _facebookTrack()
    {
        if (this.product == null)
        {
            return;
        }
        // Logs the purchase amount and currency as revenue, then sends the same parameters again
        // as a named event.
        FB.LogPurchase((float)this.product.localizedPrice, this.product.isoCurrencyCode, this.parameters);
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
}
