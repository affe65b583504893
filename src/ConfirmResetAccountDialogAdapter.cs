/// <summary>
/// Resetting the account is bought from the store; once paid, the server resets it and pushes
/// reset_account. Cancel goes back to the settings.
/// </summary>
public class ConfirmResetAccountDialogAdapter : BaseTwoButtonDialogAdapter
{
	public override string getTitle ()
	{
		return new ResetAccountLanguage ().getText ();
	}

	public override string getNote ()
	{
		return string.Format ("Your village will be deleted and you will start again.\nType \"{0}\" to reset.", InputConfirmDialog.confirmWord);
	}

	public override string getOkButton ()
	{
		return new ResetLanguage ().getText ();
	}

	public override string getCancelButton ()
	{
		return new CancelLanguage ().getText ();
	}

	/// <summary>
	/// Nothing is bought until the catalogue holding the reset product has loaded.
	/// </summary>
	public override void onOkButton ()
	{
		PaymentProduct product = LanvonoPaymentController.getIns ().resetAccountProduct;
		if (product != null) {
			LanvonoPaymentController.getIns ().pay (new IAPResetAccountPaymentAction (product));
		}
	}

	public override void onCancelButton ()
	{
		SettingDialog.static_Show (OverlayCanvasController.getIns ().transform);
	}
}
