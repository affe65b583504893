/*
 * Resend action for the account reset product, keeping all base behaviour.
 */
using Sfs2X.Entities.Data;
using UnityEngine;

public class ResendResetAccountPaymentAction : BaseIAPPaymentAction
{
    public ResendResetAccountPaymentAction(PaymentProduct p) : base(p)
    {
    }
}
