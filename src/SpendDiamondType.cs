/// <summary>
/// What diamonds were spent on, as the spend tracking names it.
/// </summary>
public enum SpendDiamondType {
	buy_cloud,
	buy_resource,
	reinforce
}
