/*
 * Store purchase of food from the battle's buy-food dialog: once the server confirms, food icons
 * fly from the dialog's buy button to the food counter and the dialog closes.
 */
using Sfs2X.Entities.Data;
using UnityEngine;

public class IAPBattleBuyFoodPaymentAction : BaseIAPPaymentAction
{
    private int food;
    private BuyFullFoodDialog buyFullFoodDialog;
    private Transform buyButton_transform;

    public IAPBattleBuyFoodPaymentAction(PaymentProduct _paymentProduct, int food, BuyFullFoodDialog buyFoodDialog) : base(_paymentProduct)
    {
        this.food = food;
        this.buyFullFoodDialog = buyFoodDialog;
        this.buyButton_transform = buyFullFoodDialog.buyButton.transform;
    }

    protected override void onServerHandlePurchaseOK(ISFSObject serverData)
    {
        // Caps the animation at 20 icons and overwrites the stored amount, so buying 150 food
        // flies 20 icons; an amount of zero or less flies none.
        int maxValue = 20;
        if (food > maxValue)
        {
            food = maxValue;
        }
        for (int i = 0; i < food; i++)
        {
            FlyableFood flyableFood = FlyableFood.newInstance();
            flyableFood.setData(FoodController.getIns().transform, buyButton_transform.transform.position, buyButton_transform.transform, FoodController.getIns().transform, true, 6.3f);
            flyableFood.fly();
        }
        buyFullFoodDialog.closeDialog(buyFullFoodDialog.gameObject);
    }
}
