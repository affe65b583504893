/*
 * Checks the shape of a store receipt by unwrapping nested JSON: the receipt's "Payload" string,
 * that payload's "json" string and its "orderId", plus the payload's "signature". It returns the
 * first missing piece as an error code, or none when all are present. The signature itself is not
 * verified here.
 */
using Sfs2X.Entities.Data;
using UnityEngine;

public class GoogleReceiptChecker : ReceiptChecker
{
    public GoogleReceiptChecker(string receipt) : base(receipt)
    {

    }

    public override ReceiptChecker.ErrorCode check()
    {
        if (string.IsNullOrEmpty(receipt)) { return ReceiptChecker.ErrorCode.empty_payload; }

        ISFSObject root = SFSObject.NewFromJsonData(receipt);

        string payload = root.GetUtfString("Payload");
        if (string.IsNullOrEmpty(payload)) { return ReceiptChecker.ErrorCode.empty_payload; }

        ISFSObject payloadRoot = SFSObject.NewFromJsonData(payload);

        string json = payloadRoot.GetUtfString("json");

        ISFSObject jsonObject = SFSObject.NewFromJsonData(json);

        string orderId = jsonObject.GetUtfString("orderId");
        if (string.IsNullOrEmpty(orderId)) { return ReceiptChecker.ErrorCode.wrong_order_id; }

        string signature = payloadRoot.GetUtfString("signature");
        if (string.IsNullOrEmpty(signature)) { return ReceiptChecker.ErrorCode.empty_signature; }

        return ReceiptChecker.ErrorCode.none;
    }
}
