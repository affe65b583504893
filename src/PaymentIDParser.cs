/*
 * Splits a payment id into method, type and trailing number after removing every occurrence of the
 * bundle id plus its dot.
 */
using UnityEngine;

public class PaymentIDParser
{
    private string[] segments;

    public PaymentIDParser(string id)
    {
        this.id = id;
        this.removedBundleId = id.Replace(ClientInfo.getIns().bundleId + ".", string.Empty);
        this.segments = removedBundleId.Split('.');

        if (segments == null)
        {
            paymentMethod = "null";
            paymentType = "null";
            lastId = -1;
        }
        else
        if (segments.Length == 2)
        {
            // Two segments mean a diamond product: with bundle id "com.example.game",
            // "com.example.game.google.3" gives method google, type diamond and id 3.
            paymentMethod = segments[0];
            paymentType = "diamond";
            lastId = int.Parse(segments[1]);
        }
        else
        if (segments.Length == 3)
        {
            // Three segments carry an explicit type: "com.example.game.ios.gold.2" gives ios, gold
            // and 2. A non-numeric last segment makes int.Parse throw.
            paymentMethod = segments[0];
            paymentType = segments[1];
            lastId = int.Parse(segments[2]);
        }
        else
        {
            // Any other segment count yields "null" strings and -1.
            paymentMethod = "null";
            paymentType = "null";
            lastId = -1;
        }
    }

    public string id { get; private set; }
    public string removedBundleId { get; private set; }
    public string paymentMethod { get; private set; }
    public string paymentType { get; private set; }
    public int lastId { get; private set; }

    public void logObject()
    {
    }

    public override string ToString()
    {
        return string.Format("[PaymentIDParser: paymentMethod={0}, paymentType={1}, lastId={2}]", paymentMethod, paymentType, lastId);
    }
}
