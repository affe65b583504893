/// <summary>
/// The material tab: chests of materials bought with diamonds or power stones.
/// </summary>
public class ShopMaterialDialog : ShopDialogAdapter {
	public ChestPayItem itemPrefab;

	public override void init() {
		addItems(LanvonoPaymentController.getIns().materialProductList, itemPrefab);
	}
}
