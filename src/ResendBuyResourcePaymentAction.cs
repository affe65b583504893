/*
 * Resend action for diamond-priced products that keeps all base behaviour.
 */
using Sfs2X.Entities.Data;
using UnityEngine;

public class ResendBuyResourcePaymentAction : BaseIAPPaymentAction
{
    public ResendBuyResourcePaymentAction(PaymentProduct p) : base(p)
    {
    }
}
