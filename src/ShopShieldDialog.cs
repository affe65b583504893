/// <summary>
/// The shield tab: shields bought with diamonds.
/// </summary>
public class ShopShieldDialog : ShopDialogAdapter {
	public IPayItem itemPrefab;

	public override void init() {
		addItems(LanvonoPaymentController.getIns().shieldProductList, itemPrefab);
	}
}
