/// <summary>
/// Told each value of the player's clan info when it is loaded or changes.
/// </summary>
public interface OnClanInfoCallback {
	void OnClanNameChanged(string clanName);
	void OnClanQuotaChanged(int clanQuota);
	void OnClanDescriptionChanged(string des);
	void OnClanLogoChanged(int clanLogo);
	void OnClanPointChanged(int clanPoint);
	void OnClanScrollChanged(int clanScroll);
	void OnClanEntryChanged(int clanEntry);
	void OnClanTypeChanged(int clanType);
	void OnRequireLvChanged(int requireLv);
	void OnRequireVpChanged(int requireVp);
}
