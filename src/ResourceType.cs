/// <summary>
/// A kind of resource or reward. The name is the key the server uses for it in rewards. The number
/// indexes SpendDiamondDialog's icon list: the adapters that return literal indices show gold at 4,
/// scroll at 7 and power stone at 10.
/// </summary>
public enum ResourceType {
	diamond = 0,
	food = 1,
	gems = 2,
	materials = 3,
	gold = 4,
	gold_pool = 5,
	ticket = 6,
	scroll = 7,
	ticket_pool = 8,
	vp = 9,
	powerstone = 10,
	hero = 11,
	unit = 12,
	spell = 13,
	chest = 14,
	holygrail = 15,
	scarab = 16
}
