/*
 * Supplies the English and Vietnamese strings that ShowCodePanel places in its labels while a link
 * code is displayed: the validity caption beside the countdown, the instructions for the other
 * device, the note above the code and the warning. Each class subclasses BaseLanguageAdapter and
 * returns a literal from each override.
 */
using UnityEngine;
using UnityEngine.UI;

public class CodeValidShowCodeLanguage : BaseLanguageAdapter
{
	protected override string getEnglishText ()
	{
		return "Code valid:";
	}

	protected override string getVietNamText ()
	{
		return "Mã hợp lệ";
	}
}

public class DescShowCodeLanguage : BaseLanguageAdapter
{
	protected override string getEnglishText ()
	{
		// The button label is embedded with escaped quotes so it appears in quotation marks.
		return "Now, leave this screen open. On the other device, go to the linkking screen and tap the \"This i the NEW device\" button.";
	}

	protected override string getVietNamText ()
	{
		return "Bây giờ, rời màn hình đang mở. Trên thiết bị khác, đi tới màn hình liên kết và nhấn vào nút \"Thiết bị này và thiết bị mới\"";
	}
}

public class NoteShowCodeLanguage : BaseLanguageAdapter
{
	protected override string getEnglishText ()
	{
		return "Enter this code in your new device:";
	}

	protected override string getVietNamText ()
	{
		return "Nhập mã này vào thiết bị mới của bạn";
	}
}

public class WarningShowCodeLanguage : BaseLanguageAdapter
{
	protected override string getEnglishText ()
	{
		return "WARNING: Never give out this code to anyone else! It is for personal use only. Note that the link will be permanent.";
	}

	protected override string getVietNamText ()
	{
		return "CẢNH BÁO: Không bao giờ đưa ra mã này cho bất cứ ai khác! Nó chỉ dùng cho cá nhân. Lưu ý rằng link sẽ là vĩnh viễn.";
	}
}
