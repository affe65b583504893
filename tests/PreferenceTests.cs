/*
 * Checks that saved settings come back from the prefs file after the in-memory prefs are cleared,
 * that a player tag must begin with a hash mark, and that an unsupported language reads as
 * English.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class PreferenceTests : GameTest {
	[Fact]
	public void settingsSurviveARestartThroughThePrefsFile() {
		var file = tempFile("prefs.json");
		File.Delete(file);
		PlayerPrefs.filePath = file;
		PreferenceManager.savePlayerTag("#ABC123");
		PreferenceManager.saveLanguage((int)SystemLanguage.French);
		PreferenceManager.clearLandIdsWin();
		PreferenceManager.saveLandIdsWin(3);
		PreferenceManager.saveLandIdsWin(7);

		// The path is unset for DeleteAll and then set again, so the reads below test what the
		// file kept.
		PlayerPrefs.filePath = null;
		PlayerPrefs.DeleteAll();
		PlayerPrefs.filePath = file;

		Assert.Equal("#ABC123", PreferenceManager.getPlayerTag());
		Assert.Equal(SystemLanguage.French, PreferenceManager.getLanguage());
		// Each saveLandIdsWin adds a comma and the id to the list cleared just before, giving
		// ",3,7".
		Assert.Equal(",3,7", PreferenceManager.getLandIdsWin());
		File.Delete(file);
	}

	[Fact]
	public void aPlayerTagWithoutTheHashMarkIsNotGivenBack() {
		PreferenceManager.savePlayerTag("ABC123");
		Assert.Equal("", PreferenceManager.getPlayerTag());
		PreferenceManager.savePlayerTag("#pass");
		Assert.Equal("#pass", PreferenceManager.getPlayerTag());
	}

	[Fact]
	public void anUnsupportedLanguageFallsBackToEnglish() {
		PreferenceManager.saveLanguage((int)SystemLanguage.Indonesian);
		Assert.Equal(SystemLanguage.English, PreferenceManager.getLanguage());
		PlayerPrefs.DeleteAll();
		Assert.Equal(SystemLanguage.English, PreferenceManager.getLanguage());
	}
}
