/*
 * Static wrappers around Unity PlayerPrefs for the game's locally stored settings and progress.
 * Each save writes one key and calls PlayerPrefs.Save to flush it to disk, and each get reads it
 * back with a default for missing keys. Keys come from two sources: the fixed strings in Keys and
 * the names of CacheKey members. Some values are lists kept as comma-joined strings that the save
 * methods append to.
 */
using System;
using UnityEngine;

public class PreferenceManager
{
		/// <summary>
		/// Stored keys are the member names via ToString, not the numbers, so renaming a member
		/// loses data saved under the old name, while reordering or renumbering does not.
		/// </summary>
		public enum CacheKey
		{
				tutorial_step = 0,
				tutorial_land = 1,
				music = 2,
				sound = 3,
				num_login = 4,
				login_type = 5,
				guest_warning = 6,
				language = 7,
				heroId_2reset = 8,
				replay_data = 9,
				date_login = 10,
				count_login = 11,
				level_up_history,
				view_ads_day,
				view_ads_count,
				view_SystemNews,
				latestTimeInviteMember

		}

		/// <summary>
		/// Literal key strings used for the player tag, the social id and land wins.
		/// </summary>
		public static class Keys
		{
				public const string P_USER_ID = "0001";
				public const string P_LAND_IDS_WIN = "0002";
				public const string P_LAND_ID_WIN = "0003";
				public const string P_SOCIAL_USER = "0005";
		}


		public static void savePlayerTag (string userId)
		{
				// getPlayerTag returns this value only when it starts with "#", so other tags are
				// saved but read back as empty.
				PlayerPrefs.SetString (Keys.P_USER_ID, userId);
				PlayerPrefs.Save ();
		}

		public static void clearOldUserData ()
		{
				// Removes every PlayerPrefs key, including the music, sound, language and tutorial
				// entries, not only user data.
				PlayerPrefs.DeleteAll ();
		}

		public static string getPlayerTag ()
		{
				string result = PlayerPrefs.GetString (Keys.P_USER_ID, string.Empty);
				if (string.IsNullOrEmpty (result)) {
				}
				// Only a stored value beginning with "#" survives: "#ABC" is returned, while
				// "pass123", "ABC" or a missing key give an empty string.
				if (result.StartsWith ("pass")) {
						result = string.Empty;
				} else if (!result.StartsWith ("#")) {
						result = string.Empty;
				}
				return result;
		}

		public static void saveThirdPartyId (string socialUser)
		{
				PlayerPrefs.SetString (Keys.P_SOCIAL_USER, socialUser);
				PlayerPrefs.Save ();
		}

		public static string getThirdPartyId ()
		{
				return PlayerPrefs.GetString (Keys.P_SOCIAL_USER, string.Empty);
		}

		public static void saveLandIdWin (int LandId)
		{
				PlayerPrefs.SetInt (Keys.P_LAND_ID_WIN, LandId);
				PlayerPrefs.Save ();
		}

		public static int getLandIdWin ()
		{
				// Returns 0 when nothing has been saved.
				return PlayerPrefs.GetInt (Keys.P_LAND_ID_WIN);
		}

		public static void clearLandIdsWin ()
		{
				// Sets an empty string rather than deleting the key, which getLandIdsWin reads the
				// same as a missing key.
				PlayerPrefs.SetString (Keys.P_LAND_IDS_WIN, string.Empty);
				PlayerPrefs.Save ();
		}

		public static void saveLandIdsWin (int LandId)
		{
				// Each call appends a comma and the id: starting empty, saving 5 then 7 gives
				// ",5,7", always with a leading comma.
				PlayerPrefs.SetString (Keys.P_LAND_IDS_WIN, getLandIdsWin () + "," + LandId);
				PlayerPrefs.Save ();
		}

		public static string getLandIdsWin ()
		{
				return PlayerPrefs.GetString (Keys.P_LAND_IDS_WIN);
		}

		public static void clearTutorialStep ()
		{
				// Deleting the key makes getTutorialStep return 0 again.
				PlayerPrefs.DeleteKey (CacheKey.tutorial_step.ToString ());
				PlayerPrefs.Save ();
		}

		public static void saveTutorialStep (int stepNo)
		{
				PlayerPrefs.SetInt (CacheKey.tutorial_step.ToString (), stepNo);
				PlayerPrefs.Save ();
		}

		public static int getTutorialStep ()
		{
				return PlayerPrefs.GetInt (CacheKey.tutorial_step.ToString ());
		}

		public static void saveMusicToggle (int turn)
		{
				PlayerPrefs.SetInt (CacheKey.music.ToString (), turn);
				PlayerPrefs.Save ();
		}

		public static int getMusicToggle ()
		{
				// Returns 1 when never saved; getSoundToggle below has the same default.
				return PlayerPrefs.GetInt (CacheKey.music.ToString (), 1);
		}

		public static void saveSoundToggle (int turn)
		{
				PlayerPrefs.SetInt (CacheKey.sound.ToString (), turn);
				PlayerPrefs.Save ();
		}

		public static int getSoundToggle ()
		{
				return PlayerPrefs.GetInt (CacheKey.sound.ToString (), 1);
		}

		public static void saveTutorial4Land (string tutorial_land)
		{
				// Replaces the whole land list, which the int overload below appends to.
				PlayerPrefs.SetString (CacheKey.tutorial_land.ToString (), tutorial_land);
				PlayerPrefs.Save ();
		}

		public static void saveTutorial4Land (int landId, int landType)
		{
				// Appends "landId_landType," to the stored text: saving (3,1) then (4,2) gives
				// "3_1,4_2,", with a trailing comma.
				PlayerPrefs.SetString (CacheKey.tutorial_land.ToString (), 
                    getTutorial4Land () + landId + "_" + landType + ",");
				PlayerPrefs.Save ();
		}

		public static string getTutorial4Land ()
		{
				return PlayerPrefs.GetString (CacheKey.tutorial_land.ToString ());
		}

		public static void saveNumLogin (int i)
		{
				PlayerPrefs.SetInt (CacheKey.num_login.ToString (), i);
				PlayerPrefs.Save ();
		}

		public static int getNumLogin ()
		{
				// Returns 0 before any login count has been saved.
				return PlayerPrefs.GetInt (CacheKey.num_login.ToString (), 0);
		}

		public static void saveLoginType (string type)
		{
				PlayerPrefs.SetString (CacheKey.login_type.ToString (), type);
				PlayerPrefs.Save ();
		}

		public static string getLoginType ()
		{
				return PlayerPrefs.GetString (CacheKey.login_type.ToString (), string.Empty);
		}


		public static void saveWarning (int i)
		{
				PlayerPrefs.SetInt (CacheKey.guest_warning.ToString (), i);
				PlayerPrefs.Save ();
		}

		public static int getWarning ()
		{
				return PlayerPrefs.GetInt (CacheKey.guest_warning.ToString (), 0);
		}

		public static void saveHeroId2Reset (int hero_id)
		{
				PlayerPrefs.SetInt (CacheKey.heroId_2reset.ToString (), hero_id);
				PlayerPrefs.Save ();
		}

		public static int getHeroId2Reset ()
		{
				return PlayerPrefs.GetInt (CacheKey.heroId_2reset.ToString (), 0);
		}

		public static void saveViewSystemNews (int version)
		{
				PlayerPrefs.SetInt (CacheKey.view_SystemNews.ToString (), version);
				PlayerPrefs.Save ();
		}

		public static int getViewSystemNews ()
		{
				return PlayerPrefs.GetInt (CacheKey.view_SystemNews.ToString (), 0);
		}

		public static void saveLanguage (int language)
		{
				// Takes the SystemLanguage value as an int, which getLanguage compares against
				// those enum values.
				PlayerPrefs.SetInt (CacheKey.language.ToString (), language);
				PlayerPrefs.Save ();
		}

		public static SystemLanguage getLanguage ()
		{
				// Falls back to the device language when nothing was saved, then keeps only the
				// eleven languages listed below. Anything else, for example Korean, maps to
				// English.
				int lang = PlayerPrefs.GetInt (CacheKey.language.ToString (), (int)Application.systemLanguage);

				if (lang == (int)SystemLanguage.Spanish) {
						return SystemLanguage.Spanish;
				} else if (lang == (int)SystemLanguage.Russian) {
						return SystemLanguage.Russian;
				} else if (lang == (int)SystemLanguage.Italian) {
						return SystemLanguage.Italian;
				} else if (lang == (int)SystemLanguage.ChineseSimplified) {
						return SystemLanguage.ChineseSimplified;
				} else if (lang == (int)SystemLanguage.ChineseTraditional) {
						return SystemLanguage.ChineseTraditional;
				} else if (lang == (int)SystemLanguage.Japanese) {
						return SystemLanguage.Japanese;
				} else if (lang == (int)SystemLanguage.German) {
						return SystemLanguage.German;
				} else if (lang == (int)SystemLanguage.French) {
						return SystemLanguage.French;
				} else if (lang == (int)SystemLanguage.Vietnamese) {
						return SystemLanguage.Vietnamese;
				} else if (lang == (int)SystemLanguage.Dutch) {
						return SystemLanguage.Dutch;
				} else if (lang == (int)SystemLanguage.Turkish) {
						return SystemLanguage.Turkish;
				} else {
						return SystemLanguage.English;
				}
		}

		public static void saveReplay (string battleData)
		{
				PlayerPrefs.SetString (CacheKey.replay_data.ToString (), battleData);
				PlayerPrefs.Save ();
		}

		public static string getReplay ()
		{
				return PlayerPrefs.GetString (CacheKey.replay_data.ToString ());
		}

		public static int getDateLogin ()
		{
				// Returns -1 when nothing was saved.
				return PlayerPrefs.GetInt (CacheKey.date_login.ToString (), -1);
		}

		public static void saveDateLogin (int day)
		{
				PlayerPrefs.SetInt (CacheKey.date_login.ToString (), day);
				PlayerPrefs.Save ();
		}

		public static int getCountLogin ()
		{
				return PlayerPrefs.GetInt (CacheKey.count_login.ToString (), 0);
		}

		public static void saveCountLogin (int count)
		{
				PlayerPrefs.SetInt (CacheKey.count_login.ToString (), count);
				PlayerPrefs.Save ();
		}

		public static void saveHistoryLevel (string history)
		{
				PlayerPrefs.SetString (CacheKey.level_up_history.ToString (), history);
				PlayerPrefs.Save ();
		}

		public static string getHistoryLevel ()
		{
				// Returns "{}" when nothing was saved.
				return PlayerPrefs.GetString (CacheKey.level_up_history.ToString (), "{}");
		}

		public static string getLatestInviteMemberTime ()
		{
				// Stored as a string because PlayerPrefs has no long setter. Returns "0" when
				// nothing was saved, and callers must parse it.
				return PlayerPrefs.GetString (CacheKey.latestTimeInviteMember.ToString (), "0");
		}

		public static void saveLatestInviteMemberTime (long day)
		{
				PlayerPrefs.SetString (CacheKey.latestTimeInviteMember.ToString (), day.ToString ());
				PlayerPrefs.Save ();
		}

		// Ads
		public static int getViewAdsDate ()
		{
				// Returns -1 when nothing was saved, while getViewAdsCount defaults to 0.
				return PlayerPrefs.GetInt (CacheKey.view_ads_day.ToString (), -1);
		}

		public static void saveViewAdsDate (int day)
		{
				PlayerPrefs.SetInt (CacheKey.view_ads_day.ToString (), day);
				PlayerPrefs.Save ();
		}

		public static int getViewAdsCount ()
		{
				return PlayerPrefs.GetInt (CacheKey.view_ads_count.ToString (), 0);
		}

		public static void saveViewAdsCount (int count)
		{
				PlayerPrefs.SetInt (CacheKey.view_ads_count.ToString (), count);
				PlayerPrefs.Save ();
		}
}
