/// <summary>
/// How a catalogue product is paid: through Google's or Apple's store, or with diamonds.
/// </summary>
public enum PaymentMethod {
	UNKNOW,
	GOOGLE_INAPP,
	IOS_INAPP,
	DIAMOND
}
