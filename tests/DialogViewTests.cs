/*
 * Checks three dialogs on an overlay canvas that each test creates. The account alert is checked
 * for its texts, its parent and its button answers. The update and remove-ads dialogs are checked
 * for texts in the language LanguageManager.init reads after a language is saved or PlayerPrefs
 * are cleared.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

public class DialogViewTests : GameTest {
	public DialogViewTests() {
		// The alert is expected to sit under this canvas (see the parent check), so the canvas is
		// made before any dialog is shown.
		new GameObject("OverlayCanvas").AddComponent<OverlayCanvasController>();
	}

	[Fact]
	public void theAlertDialogShowsItsTextsAndEachButtonAnswersAndCloses() {
		var answers = new List<bool>();
		// Each button adds one answer: Reload adds true and Play as guest adds false, giving the
		// expected list.
		GoogleAccountAlertDialog.show("SERVICE_MISSING", answers.Add);
		var dialog = Object.FindObjectOfType<GoogleAccountAlertDialog>();
		Assert.Same(OverlayCanvasController.getIns().transform, dialog.transform.parent);
		Assert.Equal("SERVICE_MISSING", dialog.error_text.text);
		Assert.Equal("Your game will not attach to a Game Center. Please connect with Game Center to save your game data.", dialog.note_text.text);

		PointerInput.Click(dialog.transform.Find("ReloadButton").gameObject);
		PlayerLoop.RunFrame();
		// After a frame runs, the closed dialog compares equal to null, as destroyed Unity objects
		// do.
		Assert.True(dialog == null);

		GoogleAccountAlertDialog.show("", answers.Add);
		PointerInput.Click(Object.FindObjectOfType<GoogleAccountAlertDialog>().transform.Find("PlayAsGuestButton").gameObject);
		Assert.Equal(new[] { true, false }, answers);
	}

	[Fact]
	public void theUpdateDialogSpeaksTheSavedLanguageAndEnglishWhenNoneIsSaved() {
		PreferenceManager.saveLanguage((int)SystemLanguage.French);
		LanguageManager.init();
		UpdateDialog.show();
		// The instance is kept, so the second show refills this same dialog's texts in English.
		var dialog = UpdateDialog.getIns();
		Assert.Equal("Mettez à jour le jeu", dialog.text_title.text);
		Assert.Equal("Mise à jour", dialog.text_update.text);

		PlayerPrefs.DeleteAll();
		LanguageManager.init();
		UpdateDialog.show();
		Assert.Equal("Update the game", dialog.text_title.text);
		Assert.Equal("Update", dialog.text_update.text);
	}

	[Fact]
	public void theRemoveAdsDialogExplainsItselfInGermanAndInFrench() {
		PreferenceManager.saveLanguage((int)SystemLanguage.German);
		LanguageManager.init();
		RemoveAdsDialog dialog = RemoveAdsDialog.show(OverlayCanvasController.getIns().transform);
		Assert.Equal("Anzeigen entfernen", dialog.title_text.text);
		Assert.Equal("Um End-Battle-Anzeigen zu entfernen, kaufe bitte alle IAP-Pakete.", dialog.des_text.text);

		PreferenceManager.saveLanguage((int)SystemLanguage.French);
		LanguageManager.init();
		// setData reapplies the texts after the language change without showing the dialog again.
		dialog.setData();
		Assert.Equal("Pour supprimer les publicités de fin de bataille, veuillez acheter n'importe quel pack IAP.", dialog.des_text.text);
		// Clearing the saved language and running init again leaves LanguageManager back on
		// English.
		PlayerPrefs.DeleteAll();
		LanguageManager.init();
	}
}
