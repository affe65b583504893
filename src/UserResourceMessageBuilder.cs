using Sfs2X.Entities.Data;

/// <summary>
/// The resource changes of a purchase, by resource name (a cost is negative), as pay_custom
/// sends them under "data".
/// </summary>
public class UserResourceMessageBuilder {
	public ISFSObject message { get; private set; }

	public UserResourceMessageBuilder() {
		message = SFSObject.NewInstance();
	}

	public void setDiamond(int diamond) {
		message.PutInt(ResourceType.diamond.ToString(), diamond);
	}

	public void setFood(int food) {
		message.PutInt(ResourceType.food.ToString(), food);
	}

	public void setGold(int gold) {
		message.PutInt(ResourceType.gold.ToString(), gold);
	}
}
