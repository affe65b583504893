/*
 * Base receipt check that accepts every receipt; store-specific subclasses override check to
 * return the first problem found.
 */
using UnityEngine;

public class ReceiptChecker
{
    public ReceiptChecker(string receipt)
    {
        this.receipt = receipt;
    }

    public string receipt { get; private set; }

    public virtual ErrorCode check()
    {
        return ErrorCode.none;
    }

    public enum ErrorCode
    {
        none,
        wrong_order_id,
        empty_signature,
        empty_payload
    }
}
