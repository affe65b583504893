/*
 * Drives the game from its splash scene into the home scene against a scripted server. It checks
 * the social screens through their on-screen objects and the requests they send: clan search,
 * another clan's panel and joining, the player's own clan with role changes, world and clan chat,
 * mail rewards, the top lists and a single-arena fight. Each test queues canned replies with
 * run.answer before the action that sends the request, then advances frames so replies and UI
 * updates land before the asserts. The static helpers find objects by hierarchy path, so a renamed
 * prefab child makes them fail or throw. Tests also write to static stores such as
 * RuntimeCenterData and UARemoteSettings.settings.
 */
using System.Collections.Generic;
using System.Linq;
using Sfs2X.Entities.Data;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class ClansTests {
	/// <summary>
	/// One clan record in the shape the server replies with. Tests change only its name with
	/// Replace to make distinct clans, so the tag stays #CLAN02 throughout; its quota of 10 is the
	/// 10 in the other-clan test's 2/10.
	/// </summary>
	const string CLAN_INFO = "{ \"ts\": \"#CLAN02\", \"ns\": \"Iron Wolves\", \"ds\": \"Join us\", \"quota\": 10, \"li\": 10101, \"pi\": 300, \"scroll\": 5, \"ti\": 1, \"required_lv\": 0, \"required_vp\": 0, \"members\": [\"#A\", \"#B\"] }";

	/// <summary>
	/// Loads the splash and hands PlayerLoop.RunUntil a limit of 1200 while waiting for any other
	/// scene to become active. The bg request must have gone out by then, and the two extra frames
	/// let the home scene settle. Every test disposes the returned run with using.
	/// </summary>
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

	/// <summary>
	/// An empty path clicks root itself, which is how table cells and member rows are clicked. The
	/// assert fails with the path when the object is missing or inactive, rather than a null
	/// reference inside PointerInput; the frame afterwards lets the click's handlers run.
	/// </summary>
	static void click(GameRun run, Component root, string path) {
		Transform t = path == "" ? root.transform : root.transform.Find(path);
		Assert.True(t != null && t.gameObject.activeInHierarchy, "no active object at " + path);
		PointerInput.Click(t.gameObject);
		run.frames(1);
	}

	/// <summary>
	/// A wrong path throws a null reference here rather than failing an assert.
	/// </summary>
	static string text(Component root, string path) {
		return root.transform.Find(path).GetComponent<Text>().text;
	}

	/// <summary>
	/// Two frames let the dialog build before it is found by type; only the first ClanDialog found
	/// is returned.
	/// </summary>
	static ClanDialog openClanDialog(GameRun run) {
		DialogController.showClanDialog(OverlayCanvasController.getIns().transform);
		run.frames(2);
		return Object.FindObjectOfType<ClanDialog>();
	}

	/// <summary>
	/// Callers advance a frame after the action that opens the confirmation, so the OK button is
	/// active by now.
	/// </summary>
	static void confirm(GameRun run) {
		click(run, TwoButtonDialog.ins, "OkButton");
	}

	/// <summary>
	/// Names come back in child order, so asserts check both the entries and their order; a child
	/// without SearchClanItem ends in a null reference.
	/// </summary>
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
			// Queued before opening because opening sends both clan_suggestion_get and
			// clan_get_info for the suggested tags.
			run.answer("clan_get_info", "{ \"request_id\": \"SearchClan\", \"arr\": [" + CLAN_INFO + "] }");
			ClanDialog dialog = openClanDialog(run);
			run.frames(2);
			// The default user variables give no clan, so the search tab is selected.
			Assert.Equal(ClanDialog.tabs.SearchClan, dialog.selectedTabIndex);
			Assert.Equal(50, run.server.LastRequest("clan_suggestion_get").Params.GetInt("limit"));
			Assert.Equal("#CLAN02", run.server.LastRequest("clan_get_info").Params.GetSFSArray("clan_tag_arr").GetUtfString(0));
			Assert.Equal(new List<string> { "Iron Wolves" }, rows(dialog, "SearchClanInfo/Content"));

			// The exact phrase finds nothing, so each word is tried as a wildcard, the longest first.
			dialog.searchClanInfo.Input_ClanSeach.text = "Iron  Wolves";
			// Clicked without the click helper's frame, so the cs reply below is queued before any
			// frame runs.
			PointerInput.Click(dialog.transform.Find("SearchClanInfo/SearchButton").gameObject);
			run.answer("cs", "{ \"request_id\": \"clan_search_string\", \"s\": [" + CLAN_INFO.Replace("Iron Wolves", "Wolves Den") + "] }");
			run.frames(3);
			// Trace: "Iron  Wolves" goes out first quoted with its double space kept. Of Iron (4
			// letters) and Wolves (6), Wolves* is tried first, and because it returns a clan no
			// query for Iron follows.
			List<string> queries = run.server.RequestsOf("cs").Select(r => r.Params.GetUtfString("ns")).ToList();
			Assert.Equal(new List<string> { "'ns:\"Iron  Wolves\"'", "'ns:Wolves*'" }, queries);
			Assert.Equal(new List<string> { "Wolves Den" }, rows(dialog, "SearchClanInfo/Content"));

			// A text starting with # is looked up as a tag through clan_get_info, with the text
			// itself as request_id.
			run.answer("clan_get_info", "{ \"request_id\": \"#0011111\", \"arr\": [" + CLAN_INFO.Replace("Iron Wolves", "Tagged") + "] }");
			dialog.searchClanInfo.Input_ClanSeach.text = "#0011111";
			click(run, dialog, "SearchClanInfo/SearchButton");
			run.frames(2);
			Assert.Equal("#0011111", run.server.LastRequest("clan_get_info").Params.GetUtfString("request_id"));
			Assert.Equal(new List<string> { "Tagged" }, rows(dialog, "SearchClanInfo/Content"));

			// A search that finds nothing says so and takes the loading away.
			run.answer("cs", "{ \"s\": [] }");
			dialog.searchClanInfo.Input_ClanSeach.text = "Nobody";
			click(run, dialog, "SearchClanInfo/SearchButton");
			run.frames(3);
			Assert.False(dialog.searchClanInfo.loading.activeSelf);
		}
	}

	/// <summary>
	/// Matches on the shown name and returns null when no row matches; callers pass the result
	/// straight to click without a check.
	/// </summary>
	static Transform memberRow(ClanDialog dialog, string name) {
		Transform members = dialog.transform.Find("MyClanInfo/Members");
		for (int i = 0; i < members.childCount; i++) {
			Transform row = members.GetChild(i);
			if (row.gameObject != null && row.GetComponent<ClanMemberItem>().text_MemberName.text == name) {
				return row;
			}
		}
		return null;
	}

	/// <summary>
	/// The result always follows promote, demote, kick order, whatever the hierarchy order, since
	/// FindAll keeps list order.
	/// </summary>
	static List<string> buttonsShown(ClanDialog dialog) {
		return new List<string> { "PromoteButton", "DemoteButton", "KickButton" }.FindAll(b => dialog.transform.Find("MyClanInfo/AuthorizationPopup/" + b).gameObject.activeInHierarchy);
	}

	[Fact]
	public void anotherClanShowsItsMembersAndJoiningNeedsTheHeadquartersLevel() {
		using (GameRun run = start()) {
			run.answer("clan_get_info", "{ \"request_id\": \"SearchClan\", \"arr\": [" + CLAN_INFO + "] }");
			run.answer("clan_get_members", "{ \"ts\": \"#CLAN02\", \"arr\": [ { \"u\": \"#A\", \"n\": \"Ann\", \"role\": 9 }, { \"u\": \"#B\", \"n\": \"Ben\", \"role\": 1 } ] }");
			ClanDialog dialog = openClanDialog(run);
			run.frames(2);
			// Clicking the first search row opens that clan's panel and requests its members by
			// tag.
			click(run, dialog.transform.Find("SearchClanInfo/Content").GetChild(0), "");
			run.frames(1);
			Assert.Equal("Iron Wolves", text(dialog, "ShowClanInfoPanel/Info/Name"));
			Assert.Equal("#CLAN02", run.server.LastRequest("clan_get_members").Params.GetUtfString("ts"));
			Assert.Equal("2/10", text(dialog, "ShowClanInfoPanel/Info/Quota"));
			Assert.Equal(2, dialog.transform.Find("ShowClanInfoPanel/Members").childCount);

			// The headquarters is level 5 and the constant asks for 6: a notice, no request.
			click(run, dialog, "ShowClanInfoPanel/JoinButton");
			// The missing clanJoin request shows the level check stops the join before anything is
			// sent.
			Assert.Equal("Headquarters level 6 required", NotifyController.getIns().current.text);
			Assert.Null(run.server.LastRequest("clanJoin"));

			// The home's clan button plays its unlock animation from HQ 6 while the player has no clan.
			GameObject clanButton = new GameObject("ClanButton");
			// Built inactive so anim is assigned before the component's enable logic runs; each
			// later SetActive(false)/SetActive(true) pair runs that logic again.
			clanButton.SetActive(false);
			ShowUnlockClanState unlock = clanButton.AddComponent<ShowUnlockClanState>();
			unlock.anim = clanButton.AddComponent<Animator>();
			clanButton.SetActive(true);
			run.frames(1);
			Assert.Equal("Idle", unlock.anim.playedState);
			// The level is read again only on enable, so the object is toggled right after the
			// change and no frame is needed.
			RuntimeCenterData.myBuildingData.GetSFSObject("11").PutInt("bl", 6);
			clanButton.SetActive(false);
			clanButton.SetActive(true);
			Assert.Equal("UnlockClanButton", unlock.anim.playedState);

			// The level check now passes; one frame lets the confirmation open before OK is
			// pressed.
			click(run, dialog, "ShowClanInfoPanel/JoinButton");
			run.frames(1);
			confirm(run);
			Assert.Equal("#CLAN02", run.server.LastRequest("clanJoin").Params.GetUtfString("ts"));
			// The state stays JoiningClan until the server places the player in the clan.
			Assert.Equal(ClanPlayerState.JoiningClan, ClanManager.instance.currentPlayerState);

			// The server takes the player in: the clan tag, then the clan's room.
			run.server.SetUserVariable("ts", "#CLAN02");
			run.server.JoinRoom("#CLAN02");
			run.frames(2);
			// Once in a clan the state clears, the unlock animation goes back to Idle without the
			// object being toggled, and the new clan's members are fetched by tag.
			Assert.Equal(ClanPlayerState.None, ClanManager.instance.currentPlayerState);
			Assert.Equal("Idle", unlock.anim.playedState);
			Assert.Equal("#CLAN02", run.server.LastRequest("clan_get_members").Params.GetUtfString("ts"));
		}
	}

	[Fact]
	public void myClanListsItsMembersAndAViceLeaderKicksPromotesAndDemotesTheLeaderAwayForAWeek() {
		// The server's stored user variables with ts set to #CLAN01 and role 0 set to 8, which the
		// member list later shows as vice leader. If the file's spacing differs, Replace changes
		// nothing and the player starts without a clan.
		string vars = System.IO.File.ReadAllText(System.IO.Path.Combine(ServerData.repoRoot, "host", "server", "user_variables.json"))
			.Replace("\"ts\": \"\"", "\"ts\": \"#CLAN01\"").Replace("\"role\": 0", "\"role\": 8");
		using (GameRun run = start(vars)) {
			// Joining the clan room is what lets ClanManager report the clan name.
			run.server.JoinRoom("#CLAN01");
			run.frames(2);
			Assert.Equal("Dragon Lords", ClanManager.instance.getClanName());
			ClanDialog dialog = openClanDialog(run);
			Assert.Equal(ClanDialog.tabs.MyClan, dialog.selectedTabIndex);
			Assert.Equal("Dragon Lords", text(dialog, "MyClanInfo/Info/Name"));
			Assert.Equal("3/20", text(dialog, "MyClanInfo/Info/Quota"));
			Transform members = dialog.transform.Find("MyClanInfo/Members");
			Assert.Equal("Bea", members.GetChild(0).GetComponent<ClanMemberItem>().text_MemberName.text);

			// Inviting posts the clan-creation text to world chat tagged with the clan, and
			// submits the clan as a suggestion.
			click(run, dialog, "MyClanInfo/InviteButton");
			Assert.Equal("#CLAN01", run.server.LastRequest("global_chat").Params.GetUtfString("ts"));
			Assert.Equal(new SendClanCreateToGlobal("Dragon Lords").getText(), run.server.LastRequest("global_chat").Params.GetUtfString("m"));
			Assert.Equal("#CLAN01", run.server.LastRequest("clan_suggestion_submit").Params.GetUtfString("ts"));

			// Kick: the member leaves, the clan hears why, and the list comes again.
			run.answer("clanLeave", "{}");
			click(run, memberRow(dialog, "Cid"), "");
			// Cid is a plain member, so a vice leader sees promote and kick but not demote.
			Assert.Equal(new List<string> { "PromoteButton", "KickButton" }, buttonsShown(dialog));
			click(run, dialog, "MyClanInfo/AuthorizationPopup/KickButton");
			run.frames(1);
			confirm(run);
			run.frames(2);
			// The kick is sent as clanLeave for Cid's tag #M3. Clan chat gets the kicked notice
			// naming Cid and Warrior, and the member list is fetched a second time: once at
			// opening, once after the kick.
			Assert.Equal("#M3", run.server.LastRequest("clanLeave").Params.GetUtfString("u"));
			Assert.Equal(new ClanKickedNotificationAdapter("Cid", "Warrior").getText(), run.server.LastRequest("clan_chat").Params.GetUtfString("m"));
			Assert.Equal(2, run.server.RequestsOf("clan_get_members").Count);

			// The reply's role 8 is what the row then shows as vice leader.
			run.answer("clanPromote", "{ \"u\": \"#M3\", \"role\": 8 }");
			click(run, memberRow(dialog, "Cid"), "");
			click(run, dialog, "MyClanInfo/AuthorizationPopup/PromoteButton");
			run.frames(1);
			confirm(run);
			run.frames(2);
			Assert.Equal(8, run.server.LastRequest("clanPromote").Params.GetInt("role"));
			Assert.Equal("vice leader", memberRow(dialog, "Cid").GetComponent<ClanMemberItem>().text_MemberDuty.text);

			// The leader has been away since 1970: the vice leader with the most VP takes over, then the old leader becomes a member.
			run.answer("clanPromote", "{ \"u\": \"#H0ST01\", \"role\": 9 }");
			click(run, memberRow(dialog, "Bea"), "");
			// On the leader's row only demote is offered.
			Assert.Equal(new List<string> { "DemoteButton" }, buttonsShown(dialog));
			click(run, dialog, "MyClanInfo/AuthorizationPopup/DemoteButton");
			run.frames(1);
			confirm(run);
			run.frames(2);
			// Skip(1) drops Cid's promotion, leaving the two requests the demote produced. The
			// promotion to 9 must come before the old leader's tag #M2 drops to 1.
			List<string> promotes = run.server.RequestsOf("clanPromote").Skip(1).Select(r => r.Params.GetUtfString("u") + "=" + r.Params.GetInt("role")).ToList();
			Assert.Equal(new List<string> { "#H0ST01=9", "#M2=1" }, promotes);
		}
	}

	[Fact]
	public void chatSendsWhatIsTypedAndCountsTheMessagesHeardWhileItIsClosed() {
		using (GameRun run = start()) {
			// The world chat history is requested during start.
			Assert.NotNull(run.server.LastRequest("get_world_chat_messages"));
			DialogController.showChatDialog(OverlayCanvasController.getIns().transform);
			run.frames(2);
			ChatDialog chat = ChatDialog.instance;
			// An empty input sends nothing.
			click(run, chat, "SendButton");
			Assert.Null(run.server.LastRequest("global_chat"));
			chat.chatText.text = "Hello";
			click(run, chat, "SendButton");
			Assert.Equal("Hello", run.server.LastRequest("global_chat").Params.GetUtfString("m"));
			// The input is cleared after a send.
			Assert.Equal("", chat.chatText.text);

			click(run, chat, "CloseButton");
			run.frames(1);
			ISFSObject heard = SFSObject.NewFromJsonData("{ \"n\": \"Ann\", \"m\": \"Anyone up?\", \"t\": 1865670000000 }");
			run.server.Push("global_chat", heard);
			run.frames(1);
			// One message pushed while the chat is closed makes the count 1; reopening resets it
			// to 0 and shows that message as the first built cell.
			Assert.Equal(1, GlobalChatManager.getIns().getNewMes);

			DialogController.showChatDialog(OverlayCanvasController.getIns().transform);
			run.frames(2);
			Assert.Equal(0, GlobalChatManager.getIns().getNewMes);
			Message row = (Message)ChatDialog.instance.m_tableView.builtCells[0];
			Assert.Equal("Anyone up?", row.messageText.text);

			// Clan chat needs a clan: the note shows in place of the input.
			click(run, ChatDialog.instance, "Tabs/ClanButton");
			// Without a clan the input is hidden.
			Assert.False(ChatDialog.instance.chatText.gameObject.activeSelf);
			Assert.Equal(new PleaseJoinClanChatLanguage().getText(), text(ChatDialog.instance, "Note/Text"));
		}
	}

	[Fact]
	public void theHomeChatButtonCountsTheMessagesHeardWhileTheChatIsClosed() {
		using (GameRun run = start()) {
			run.server.Push("global_chat", SFSObject.NewFromJsonData("{ \"n\": \"Ann\", \"m\": \"Anyone up?\", \"t\": 1865670000000 }"));
			run.server.Push("global_chat", SFSObject.NewFromJsonData("{ \"n\": \"Bob\", \"m\": \"Here\", \"t\": 1865670001000 }"));
			run.frames(1);
			// Two pushes make the badge read 2, and the preview shows the later one as name,
			// colon, text.
			Assert.Equal("2", GameObject.Find("HomeSceneHUD/HUD/ChatButton/Total/Text").GetComponent<Text>().text);
			Assert.Equal("Bob: Here", GameObject.Find("HomeSceneHUD/HUD/ChatButton/LastMessage").GetComponent<Text>().text);
			run.click("HomeSceneHUD/HUD/ChatButton");
			run.frames(1);
			// GameObject.Find also returns null for an inactive object, so this holds whether the
			// badge is hidden or removed.
			Assert.Null(GameObject.Find("HomeSceneHUD/HUD/ChatButton/Total"));
		}
	}

	[Fact]
	public void theMailboxsPersonalTabOpensEmptyBeforeAnyMail() {
		using (GameRun run = start()) {
			run.click("HomeSceneHUD/HUD/MailButton");
			run.click("OverlayCanvasController/MailPanel(Clone)/Tabs/PersonalButton");
			MailBox mail = Object.FindObjectOfType<MailBox>();
			// With no mail stored, the personal tab has zero rows.
			Assert.Equal(0, mail.GetNumberOfRowsForTableView(mail.m_TableView));
		}
	}

	[Fact]
	public void aMailRewardIsCollectedOnceByItsTime() {
		using (GameRun run = start()) {
			// One mail with up_time 123, desc 1 and a single gold reward, so the reward content
			// gets one child.
			RuntimeCenterData.mails = SFSArray.NewFromJsonData("[ { \"up_time\": 123, \"desc\": 1, \"reward\": { \"gold\": 100 } } ]");
			run.answer("inbox_reward_receive", "{ \"mails\": [] }");
			DialogController.showMailDialog(OverlayCanvasController.getIns().transform);
			run.frames(2);
			MailBox mail = Object.FindObjectOfType<MailBox>();
			click(run, mail, "Tabs/PersonalButton");
			MailPersonalItem item = (MailPersonalItem)mail.m_TableView.builtCells[0];
			Assert.Equal(new DescSingleArenaLanguage().getText(), item.text_desc.text);
			Assert.Equal(1, item.contentReward.transform.childCount);

			click(run, item, "CollectButton");
			// Collecting sends the mail's up_time as a long and disables the button before any
			// frame runs; the reply's empty mails then leaves the store empty.
			Assert.Equal(123L, run.server.LastRequest("inbox_reward_receive").Params.GetLong("up_time"));
			Assert.False(item.btnCollect.interactable);
			run.frames(1);
			Assert.Equal(0, RuntimeCenterData.mails.Count);

			// A later mail gets the same cell back, ready to be collected.
			RuntimeCenterData.mails = SFSArray.NewFromJsonData("[ { \"up_time\": 456, \"reward\": { \"gold\": 50 } } ]");
			click(run, mail, "Tabs/PersonalButton");
			// The table reuses its cell object, so binding must reset the collect button.
			Assert.Same(item, mail.m_TableView.builtCells[0]);
			click(run, item, "CollectButton");
			Assert.Equal(456L, run.server.LastRequest("inbox_reward_receive").Params.GetLong("up_time"));

			// A mail without a reward keeps none of the last one's.
			RuntimeCenterData.mails = SFSArray.NewFromJsonData("[ { \"up_time\": 789 } ]");
			click(run, mail, "Tabs/PersonalButton");
			// A reused cell must clear both the shown reward children and its reward data when a
			// mail has no reward key.
			Assert.Equal(0, item.contentReward.transform.childCount);
			Assert.Equal(0, item.reward.Size());
		}
	}

	[Fact]
	public void topPlayersAreListedByVpTheTopLevelLeavesTheAdminsOutAndTopClansCome() {
		using (GameRun run = start()) {
			// The ranks are deliberately not in list order: the list expects Bob 300, Cal 200, Ann
			// 100 by vp, while the ps request keeps the reply's #P1, #P2, #P3 order.
			string ranks = "{ \"ps\": [ { \"m\": \"#P1\", \"score\": 100, \"rank\": 3 }, { \"m\": \"#P2\", \"score\": 300, \"rank\": 1 }, { \"m\": \"#P3\", \"score\": 200, \"rank\": 2 } ] }";
			run.answer("top50", ranks);
			run.answer("top_lv", ranks);
			string users = "\"arr\": [ { \"u\": \"#P1\", \"n\": \"Ann\", \"vp\": 100 }, { \"u\": \"#P2\", \"n\": \"Bob\", \"vp\": 300, \"ts\": \"#CLAN02\" }, { \"u\": \"#P3\", \"n\": \"Cal\", \"vp\": 200 } ]";
			run.answer("get_user_data", "{ \"request_id\": \"top50\", " + users + " }");
			DialogController.showTopPlayerDialog(OverlayCanvasController.getIns().transform);
			run.frames(3);
			TopPlayerDialog dialog = Object.FindObjectOfType<TopPlayerDialog>();
			System.Func<List<string>> names = () => dialog.m_tableView.builtCells.Select(c => ((TopPlayerItem)c).userName.text).ToList();
			Assert.Equal("[\"#P1\",\"#P2\",\"#P3\"]", run.server.LastRequest("get_user_data").Params.GetSFSArray("ps").ToJson());
			Assert.Equal(new List<string> { "Bob", "Cal", "Ann" }, names());

			// Marking #P2 as an admin drops Bob from the top-level list. The entry is removed
			// afterwards because the settings store is static.
			UARemoteSettings.settings["admin_accounts"] = "#P2";
			run.answer("get_user_data", "{ \"request_id\": \"top_lv\", " + users + " }");
			click(run, dialog, "Tabs/TopLevelTab");
			run.frames(2);
			Assert.Equal(new List<string> { "Cal", "Ann" }, names());
			UARemoteSettings.settings.Remove("admin_accounts");

			// The top_clan tag feeds a clan_get_info lookup answered with request_id top_clan.
			run.answer("top_clan", "{ \"ps\": [ { \"m\": \"#CLAN02\", \"score\": 300, \"rank\": 1 } ] }");
			run.answer("clan_get_info", "{ \"request_id\": \"top_clan\", \"arr\": [" + CLAN_INFO + "] }");
			ClanDialog clans = openClanDialog(run);
			click(run, clans, "Tabs/TopClanTab");
			run.frames(2);
			Assert.Equal(new List<string> { "Iron Wolves" }, rows(clans, "TopClanInfo/Content"));
		}
	}

	[Fact]
	public void anArenaFightGoesToTheBattleContinuesToTheNextOpponentAndEnds() {
		using (GameRun run = start()) {
			// The leaderboard shows point 20 and turn 3. The battleEnd reply's 35 and 2 are
			// checked at the end.
			run.answer("as_leaderboard", "{ \"sa_top\": [ { \"sa_playertag\": \"#P1\", \"sa_nickname\": \"Ann\", \"sa_point\": 50 } ], \"sa_point\": 20, \"sa_turn\": 3, \"remain_time\": 3600000, \"is_starting\": true }");
			run.answer("arena_single", "{ \"land_id\": 7, \"battle_type\": 4, \"difficult\": 1 }");
			run.answer("battleEnd", "{ \"sa_point\": 35, \"sa_turn\": 2 }");
			GameObject board = ResourceManager.createGameObject("Prefabs/Dialogs/SingleArenaDialog/TopSingleArenaPanel", OverlayCanvasController.getIns().transform);
			run.frames(3);
			TopSingleArenaDialog arena = board.GetComponent<TopSingleArenaDialog>();
			Assert.Equal("20", arena.point.text);
			Assert.Equal("3", arena.turn.text);
			Assert.Equal("Ann", ((TopSingleArenaItem)arena.m_tableView.builtCells[0]).nickname.text);

			click(run, arena, "BattleButton");
			// A second passes before arena_single is expected.
			run.seconds(1);
			Assert.NotNull(run.server.LastRequest("arena_single"));
			run.until(() => SceneManager.GetActiveScene().name == "BattleScene");

			// Continue: the arena's battle asks for the next opponent, whose answer starts the battle scene again; then it ends.
			IBattleAdapter adapter = RuntimeCenterData.currentBattleAdpater;
			Assert.IsType<SingleArenaBattleAdapter>(adapter);
			// Continuing sends a second arena_single, swaps in a new adapter and stays in
			// BattleScene.
			adapter.continueBattle(new ContinueBattleAction(BattleTurnController.getIns()));
			run.frames(3);
			Assert.Equal(2, run.server.RequestsOf("arena_single").Count);
			Assert.NotSame(adapter, RuntimeCenterData.currentBattleAdpater);
			Assert.Equal("BattleScene", SceneManager.GetActiveScene().name);

			// Ending sends battleEnd with land_id 7 from the arena_single reply, and the
			// controller takes point 35 and turn 2 from the battleEnd reply.
			RuntimeCenterData.currentBattleAdpater.onBattleEnd(BattleTurnController.getIns());
			run.frames(2);
			Assert.Equal(7, run.server.LastRequest("battleEnd").Params.GetInt("land_id"));
			Assert.Equal(35, SingleArenaController.instance.point);
			Assert.Equal(2, SingleArenaController.instance.turn);
		}
	}
}
