/// <summary>
/// The message pages of the link-device dialog (ShowInfoLinkCodePanel).
/// </summary>
public enum InfoLinkCodeState {
	NotHave3rd,
	NotAvailableAccount,
	SamePlatform,
	CodeInvalid,
	CodeExpire,
	LinkSuccess,
	Accountexisted
}
