/// <summary>
/// Gives English text only; every other language falls back to it through BaseLanguageAdapter's
/// default getters.
/// </summary>
public class ReinforceInfoPopupLanguage : BaseLanguageAdapter {
    protected override string getEnglishText() {
        return "Endless Reserves allows troops to be trained instantly without waiting times. Reinforce gold costs still apply."; 
    }
}
