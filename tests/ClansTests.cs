using System.Collections.Generic;
using System.Linq;
using Sfs2X.Entities.Data;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class ClansTests {
	const string CLAN_INFO = "{ \"ts\": \"#CLAN02\", \"ns\": \"Iron Wolves\", \"ds\": \"Join us\", \"quota\": 10, \"li\": 10101, \"pi\": 300, \"scroll\": 5, \"ti\": 1, \"required_lv\": 0, \"required_vp\": 0, \"members\": [\"#A\", \"#B\"] }";

	static GameRun start(string userVariables = null) {
		GameRun run = new GameRun();
		run.data("clans");
		if (userVariables != null) {
			run.answer("user_variables", userVariables);
		}
		// The splash goes on to the home scene once the start is complete; the dialogs open on either overlay.
		SceneManager.LoadScene("SplashScene");
		run.frames(1);
		PlayerLoop.RunUntil(() => SceneManager.GetActiveScene().name != "SplashScene", 1200);
		Assert.NotNull(run.server.LastRequest("bg"));
		run.frames(2);
		return run;
	}

	static void click(GameRun run, Component root, string path) {
		Transform t = path == "" ? root.transform : root.transform.Find(path);
		Assert.True(t != null && t.gameObject.activeInHierarchy, "no active object at " + path);
		PointerInput.Click(t.gameObject);
		run.frames(1);
	}

	static string text(Component root, string path) {
		return root.transform.Find(path).GetComponent<Text>().text;
	}

	static ClanDialog openClanDialog(GameRun run) {
		DialogController.showClanDialog(OverlayCanvasController.getIns().transform);
		run.frames(2);
		return Object.FindObjectOfType<ClanDialog>();
	}

	static void confirm(GameRun run) {
		click(run, TwoButtonDialog.ins, "OkButton");
	}

	static List<string> rows(ClanDialog dialog, string content) {
		List<string> names = new List<string>();
		Transform t = dialog.transform.Find(content);
		for (int i = 0; i < t.childCount; i++) {
			if (t.GetChild(i).gameObject != null) {
				names.Add(t.GetChild(i).GetComponent<SearchClanItem>().name_text.text);
			}
		}
		return names;
	}

	[Fact]
	public void findClanShowsTheRecommendationsThenANameSearchFallsBackToTheWildcardAndATagSearchAsksForTheTag() {
		using (GameRun run = start()) {
			run.answer("clan_get_info", "{ \"request_id\": \"SearchClan\", \"arr\": [" + CLAN_INFO + "] }");
			ClanDialog dialog = openClanDialog(run);
			run.frames(2);
			Assert.Equal(ClanDialog.tabs.SearchClan, dialog.selectedTabIndex);
			Assert.Equal(50, run.server.LastRequest("clan_suggestion_get").Params.GetInt("limit"));
			Assert.Equal("#CLAN02", run.server.LastRequest("clan_get_info").Params.GetSFSArray("clan_tag_arr").GetUtfString(0));
			Assert.Equal(new List<string> { "Iron Wolves" }, rows(dialog, "SearchClanInfo/Content"));

			// The exact phrase finds nothing, so each word is tried as a wildcard, the longest first.
			dialog.searchClanInfo.Input_ClanSeach.text = "Iron  Wolves";
			PointerInput.Click(dialog.transform.Find("SearchClanInfo/SearchButton").gameObject);
			run.answer("cs", "{ \"request_id\": \"clan_search_string\", \"s\": [" + CLAN_INFO.Replace("Iron Wolves", "Wolves Den") + "] }");
			run.frames(3);
			List<string> queries = run.server.RequestsOf("cs").Select(r => r.Params.GetUtfString("ns")).ToList();
			Assert.Equal(new List<string> { "'ns:\"Iron  Wolves\"'", "'ns:Wolves*'" }, queries);
			Assert.Equal(new List<string> { "Wolves Den" }, rows(dialog, "SearchClanInfo/Content"));

			run.answer("clan_get_info", "{ \"request_id\": \"#0011111\", \"arr\": [" + CLAN_INFO.Replace("Iron Wolves", "Tagged") + "] }");
			dialog.searchClanInfo.Input_ClanSeach.text = "#0011111";
			click(run, dialog, "SearchClanInfo/SearchButton");
			run.frames(2);
			Assert.Equal("#0011111", run.server.LastRequest("clan_get_info").Params.GetUtfString("request_id"));
			Assert.Equal(new List<string> { "Tagged" }, rows(dialog, "SearchClanInfo/Content"));
		}
	}
}
