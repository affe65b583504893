/// <summary>
/// What a catalogue product gives, read from the part of its id after the payment method.
/// </summary>
public enum PaymentFunction {
	UNKNOW,
	BUY_DIAMOND,
	BUY_GOLD,
	BUY_FOOD,
	BUY_REINFORCE,
	BUY_SHIELD,
	BUY_MATERIAL,
	BOOST_BATTLE_REWARD,
	BUILDER,
	RESET_ACCOUNT,
	SUBSCRIPTION_REINFORCE,
	SPECIAL_OFFER
}
