/// <summary>
/// Returns the login label in twelve languages, one constant per overridden BaseLanguageAdapter
/// getter, read through the base getText(). Both Chinese getters return the same literal, Dutch
/// returns the English "Login", and Vietnamese matches the sign-in button text in
/// BotButtonNotLogin.
/// </summary>
public class LoginLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Login";
    }

    protected override string getSpanishText()
    {
        return "Iniciar sesión";
    }

    protected override string getRussianText()
    {
        return "Войти";
    }

    protected override string getItalianText()
    {
        return "Accedi";
    }

    protected override string getChineseSimpleText()
    {
        return "登入";
    }

    protected override string getChineseTradText()
    {
        return "登入";
    }

    protected override string getJapaneseText()
    {
        return "ログイン";
    }

    protected override string getGermanText()
    {
        return "Anmelden";
    }

    protected override string getFrenchText()
    {
        return "Connexion";
    }

    protected override string getVietNamText()
    {
        return "Đăng Nhập";
    }

    protected override string getDutchText()
    {
        return "Login";
    }

    protected override string getTurkishText()
    {
        return "Giriş Yap";
    }
}
