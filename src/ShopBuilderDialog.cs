/// <summary>
/// The builder tab: builders bought with diamonds.
/// </summary>
public class ShopBuilderDialog : ShopDialogAdapter {
	public IPayItem itemPrefab;

	public override void init() {
		addItems(LanvonoPaymentController.getIns().builderProductList, itemPrefab);
	}
}
