/// <summary>
/// Enum of two states, normal then sending, with the values 0 and 1.
/// </summary>
public enum searchStae {
	normal,
	sending
}
