/*
 * Supplies fixed English and Vietnamese strings for the info panel shown when the signed-in
 * account does not match the village's linked account. Each class subclasses BaseLanguageAdapter
 * and overrides one getter per language with a literal. Where the platform name appears, it is
 * inserted into the sentence with string.Format as the literal "Google".
 */
using UnityEngine;
using UnityEngine.UI;

public class NoteSamePlatform : BaseLanguageAdapter
{
	protected override string getEnglishText ()
	{
		return string.Format ("Sync with a {0} account", "Google");
	}

	protected override string getVietNamText ()
	{
		return string.Format ("Đồng bộ hóa với tài khoản {0}", "Google");
	}
}

public class BotButtonWrongAccount : BaseLanguageAdapter
{
	protected override string getEnglishText ()
	{
		return "Sign in";
	}

	protected override string getVietNamText ()
	{
		return "Đăng Nhập";
	}
}

public class DescWrongAccount : BaseLanguageAdapter
{
	protected override string getEnglishText ()
	{
		// The \n\n sequences split this message into separate paragraphs in the description label.
		return string.Format ("The current village is attached to a different Google account than the one you're signed into.\n\n Please sign out of the current {0} account from the settings screen, and sign in with the account attached to this village.\n\nThen try linking again.", "Google");
	}
}

public class NoteWrongAccount : BaseLanguageAdapter
{
	protected override string getEnglishText ()
	{
		return "Wrong account logged in";
	}

	protected override string getVietNamText ()
	{
		return "Đăng nhập thất bại";
	}
}
