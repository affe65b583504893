/*
 * Store purchase action for the account reset product that keeps every base behaviour.
 */
using Sfs2X.Entities.Data;
using UnityEngine;

public class IAPResetAccountPaymentAction : BaseIAPPaymentAction
{
    public IAPResetAccountPaymentAction(PaymentProduct _paymentProduct) : base(_paymentProduct)
    {

    }
}
