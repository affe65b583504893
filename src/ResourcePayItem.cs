/// <summary>
/// Gold or food bought with diamonds.
/// </summary>
public class ResourcePayItem : IPayItem {
	public override void onClick() {
		SoundEffectController.spawn0(SoundType.Button);
		new BuyResourceByDiamondAction(product, this).pay();
	}
}
