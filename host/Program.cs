using System;
using System.Globalization;
using System.IO;
using System.Text;
using Sfs2X.Entities.Data;
using Sfs2X.StandIn;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Does the engine's part for this game: Resources and PlayerPrefs, the scene table, the game-server
/// stand-in at the address the game's settings name, SplashScene, then the frames of the player
/// loop. Typed lines stand for the player's touches (README: "Start").
/// </summary>
public static class Program {
	static GameServer server;

	public static int Main(string[] args) {
		string root = ServerData.repoRoot;
		Resources.root = Path.Combine(root, "Resources");
		PlayerPrefs.filePath = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.json");
		Scenes.fill();
		string folder = Path.Combine(Path.GetTempPath(), "game-host-" + Environment.ProcessId);
		Directory.CreateDirectory(folder);
		ServerData.copy(Path.Combine(root, "host", "server"), folder);
		server = new GameServer(folder, ClientConfigManager.configData.Host, ClientConfigManager.configData.Port);
		try {
			SceneManager.LoadScene("SplashScene");
			// Until the splash has opened the first scene, with a minute of game time at most.
			PlayerLoop.RunFrame();
			for (int i = 0; i < 1200 && SceneManager.GetActiveScene().name == "SplashScene"; i++) {
				PlayerLoop.RunFrame();
			}
			PlayerLoop.RunFrames(5);
			print();
			string line;
			while ((line = Console.ReadLine()) != null) {
				if (!run(line.Trim())) {
					break;
				}
			}
			PlayerLoop.Quit();
		} finally {
			server.Stop();
			Directory.Delete(folder, true);
		}
		return 0;
	}

	/// <summary>One typed line; false to end.</summary>
	static bool run(string line) {
		string[] w = line.Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0 || w[0].StartsWith("#")) {
			return true;
		}
		string arg = w.Length > 1 ? w[1].Trim() : "";
		switch (w[0]) {
		case "click":
			PointerInput.Click(find(arg));
			PlayerLoop.RunFrame();
			break;
		case "drag":
			string[] d = arg.Split(' ');
			PointerInput.Drag(find(d[0]), Vector2.zero, new Vector2(number(d[1]), number(d[2])));
			PlayerLoop.RunFrame();
			break;
		case "wait":
			PlayerLoop.RunSeconds(number(arg));
			break;
		case "print":
			print();
			break;
		case "push":
			string[] p = arg.Split(' ', 2);
			string json = p.Length < 2 ? "{}" : p[1].StartsWith("@") ? File.ReadAllText(p[1].Substring(1)) : p[1];
			server.Push(p[0], SFSObject.NewFromJsonData(json));
			PlayerLoop.RunFrame();
			break;
		case "var":
			string[] v = arg.Split(' ', 2);
			server.SetUserVariables(SFSObject.NewFromJsonData("{\"" + v[0] + "\":" + v[1] + "}"));
			PlayerLoop.RunFrame();
			break;
		case "join":
			string[] j = arg.Split(' ', 2);
			server.JoinRoom(j[0], j.Length < 2 ? null : SFSObject.NewFromJsonData(j[1].StartsWith("@") ? File.ReadAllText(j[1].Substring(1)) : j[1]));
			PlayerLoop.RunFrame();
			break;
		case "quit":
			return false;
		default:
			Console.WriteLine("? " + line + "  (click PATH | drag PATH DX DY | wait SECONDS | print | push CMD JSON|@FILE | var NAME JSON | join ROOM [JSON|@FILE] | quit)");
			break;
		}
		return true;
	}

	static GameObject find(string path) {
		GameObject go = GameObject.Find(path);
		if (go == null) {
			Console.WriteLine("no active object at " + path);
		}
		return go;
	}

	static float number(string s) {
		return float.Parse(s, CultureInfo.InvariantCulture);
	}

	/// <summary>The active scene's hierarchy: active objects, their texts and which are buttons.</summary>
	static void print() {
		StringBuilder sb = new StringBuilder();
		sb.AppendLine("== " + SceneManager.GetActiveScene().name);
		foreach (GameObject go in SceneManager.GetActiveScene().GetRootGameObjects()) {
			print(go.transform, 1, sb);
		}
		Console.Write(sb.ToString());
	}

	static void print(Transform t, int depth, StringBuilder sb) {
		GameObject go = t.gameObject;
		if (!go.activeSelf) {
			return;
		}
		sb.Append(new string(' ', depth * 2)).Append(go.name);
		if (go.GetComponent<Button>() != null) {
			sb.Append(" [button]");
		}
		string text = go.GetComponent<Text>() != null ? go.GetComponent<Text>().text : go.GetComponent<TMP_Text>() != null ? go.GetComponent<TMP_Text>().text : go.GetComponent<InputField>() != null ? go.GetComponent<InputField>().text : null;
		if (!string.IsNullOrEmpty(text)) {
			sb.Append(" \"").Append(text.Replace("\n", "\\n")).Append('"');
		}
		sb.AppendLine();
		for (int i = 0; i < t.childCount; i++) {
			print(t.GetChild(i), depth + 1, sb);
		}
	}
}
