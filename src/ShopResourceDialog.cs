/// <summary>
/// The resource tab: gold and food bought with diamonds.
/// </summary>
public class ShopResourceDialog : ShopDialogAdapter {
	public ResourcePayItem itemPrefab;

	public override void init() {
		addItems(LanvonoPaymentController.getIns().goldProductList, itemPrefab);
		addItems(LanvonoPaymentController.getIns().foodProductList, itemPrefab);
	}
}
