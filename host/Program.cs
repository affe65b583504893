using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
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
/// loop. Typed lines stand for the player's touches (README: "Start"). An argument names the
/// platform the game runs on (Android, IPhonePlayer; a desktop without one), and signin:ID the
/// platform's user signed in from the first frame.
/// </summary>
public static class Program {
	static GameServer server;

	public static int Main(string[] args) {
		string root = ServerData.repoRoot;
		Resources.root = Path.Combine(root, "Resources");
		// Each platform is a device of its own, with its own PlayerPrefs.
		string device = "";
		foreach (string arg in args) {
			if (arg.StartsWith("signin:")) {
				Social.signIn(arg.Substring(7));
			} else {
				Application.platform = Enum.Parse<RuntimePlatform>(arg);
				device = "-" + Application.platform;
			}
		}
		PlayerPrefs.filePath = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs" + device + ".json");
		Scenes.fill();
		string folder = Path.Combine(Path.GetTempPath(), "game-host-" + Environment.ProcessId);
		Directory.CreateDirectory(folder);
		ServerData.copy(Path.Combine(root, "host", "server"), folder);
		ServerData.readRemoteSettings(folder);
		server = new GameServer(folder, ClientConfigManager.configData.Host, ClientConfigManager.configData.Port);
		server.Received = received;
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
		case "type":
			string[] t = arg.Split(' ', 2);
			InputField input = find(t[0])?.GetComponent<InputField>();
			if (input != null) {
				input.text = t.Length < 2 ? "" : t[1];
			}
			break;
		case "scroll":
			Input.axes["Mouse ScrollWheel"] = number(arg);
			PlayerLoop.RunFrame();
			Input.axes.Remove("Mouse ScrollWheel");
			break;
		case "pause":
			PlayerLoop.SendApplicationPause(true);
			PlayerLoop.RunSeconds(number(arg));
			PlayerLoop.SendApplicationPause(false);
			PlayerLoop.RunFrame();
			break;
		case "print":
			print();
			break;
		case "push":
			string[] p = arg.Split(' ', 2);
			server.Push(p[0], SFSObject.NewFromJsonData(p.Length < 2 ? "{}" : json(p[1])));
			PlayerLoop.RunFrame();
			break;
		case "answer":
			string[] a = arg.Split(' ', 2);
			File.WriteAllText(Path.Combine(server.Folder, a[0] + ".json"), json(a[1]));
			if (a[0] == "login_error") {
				// The server answers login.json before login_error.json.
				File.Delete(Path.Combine(server.Folder, "login.json"));
			}
			break;
		case "var":
			string[] v = arg.Split(' ', 2);
			server.SetUserVariables(SFSObject.NewFromJsonData("{\"" + v[0] + "\":" + v[1] + "}"));
			PlayerLoop.RunFrame();
			break;
		case "join":
			string[] j = arg.Split(' ', 2);
			server.JoinRoom(j[0], j.Length < 2 ? null : SFSObject.NewFromJsonData(json(j[1])));
			PlayerLoop.RunFrame();
			break;
		case "leave":
			server.LeaveRoom(arg);
			PlayerLoop.RunFrame();
			break;
		case "signin":
			Social.signIn(arg);
			break;
		case "quit":
			return false;
		default:
			Console.WriteLine("? " + line + "  (click PATH | drag PATH DX DY | type PATH TEXT | scroll AMOUNT | wait SECONDS | pause SECONDS | print"
				+ " | push CMD JSON|@FILE | answer CMD JSON|@FILE | var NAME JSON | join ROOM [JSON|@FILE] | leave ROOM | signin ID | quit)");
			break;
		}
		return true;
	}

	/// <summary>JSON text, or the text of the file that @FILE names.</summary>
	static string json(string s) {
		return s.StartsWith("@") ? File.ReadAllText(s.Substring(1)) : s;
	}

	/// <summary>Prints each request the game sends to the server, and says so when it has no answer file.</summary>
	static void received(GameServer.ReceivedRequest r) {
		bool login = r.Command == "login";
		Console.WriteLine("[Server] " + r.Command + (login ? " " + r.UserName : "") + " " + r.Params.ToJson());
		ServerData.answer(server.Folder, r);
		if (!File.Exists(Path.Combine(server.Folder, (login ? "login" : r.Command) + ".json")) && !(login && File.Exists(Path.Combine(server.Folder, "login_error.json")))) {
			Console.WriteLine("[Server] no answer to " + r.Command + ": no " + r.Command + ".json");
		}
	}

	/// <summary>The active object at path (GameObject.Find); a name in it may end in [N], the N-th active sibling of that name, from 1.</summary>
	static GameObject find(string path) {
		GameObject go = path.Contains('[') ? findIndexed(path) : GameObject.Find(path);
		if (go == null) {
			Console.WriteLine("no active object at " + path);
		}
		return go;
	}

	static GameObject findIndexed(string path) {
		GameObject go = null;
		IEnumerable<Transform> level = roots();
		foreach (string part in path.Split('/')) {
			int b = part.IndexOf('[');
			string name = b < 0 ? part : part.Substring(0, b);
			int n = b < 0 ? 1 : int.Parse(part.Substring(b + 1).TrimEnd(']'));
			go = null;
			foreach (Transform t in level) {
				if (t.gameObject.activeSelf && t.name == name && --n == 0) {
					go = t.gameObject;
					break;
				}
			}
			if (go == null) {
				return null;
			}
			level = go.transform.Cast<Transform>();
		}
		return go;
	}

	/// <summary>The active roots: the scene's, then those kept by DontDestroyOnLoad.</summary>
	static List<Transform> roots() {
		List<Transform> list = new List<Transform>();
		foreach (GameObject go in SceneManager.GetActiveScene().GetRootGameObjects()) {
			list.Add(go.transform);
		}
		foreach (Transform t in UnityEngine.Object.FindObjectsOfType<Transform>()) {
			if (t.parent == null && !list.Contains(t)) {
				list.Add(t);
			}
		}
		return list;
	}

	static float number(string s) {
		return float.Parse(s, CultureInfo.InvariantCulture);
	}

	/// <summary>
	/// The active scene's hierarchy, then the objects kept by DontDestroyOnLoad: active objects,
	/// their texts, which are buttons, a slider's value, a sound playing, a camera's position and size.
	/// </summary>
	static void print() {
		StringBuilder sb = new StringBuilder();
		sb.AppendLine("== " + SceneManager.GetActiveScene().name);
		int sceneRoots = SceneManager.GetActiveScene().GetRootGameObjects().Length;
		List<Transform> all = roots();
		for (int i = 0; i < all.Count; i++) {
			if (i == sceneRoots) {
				sb.AppendLine("== DontDestroyOnLoad");
			}
			print(all[i], 1, sb);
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
		string text = go.GetComponent<Text>() != null ? go.GetComponent<Text>().text : go.GetComponent<TMP_Text>() != null ? go.GetComponent<TMP_Text>().text : go.GetComponent<InputField>() != null ? go.GetComponent<InputField>().text : go.GetComponent<TextPic>() != null ? go.GetComponent<TextPic>().text : null;
		if (!string.IsNullOrEmpty(text)) {
			sb.Append(" \"").Append(text.Replace("\n", "\\n")).Append('"');
		}
		if (go.GetComponent<Slider>() != null) {
			sb.Append(" [slider ").Append(go.GetComponent<Slider>().value.ToString(CultureInfo.InvariantCulture)).Append(']');
		}
		AudioSource audio = go.GetComponent<AudioSource>();
		if (audio != null && audio.isPlaying) {
			sb.Append(" [playing ").Append(audio.clip == null ? "" : audio.clip.name).Append(audio.loop ? " loop]" : "]");
		}
		Camera cam = go.GetComponent<Camera>();
		if (cam != null) {
			Vector3 at = cam.transform.position;
			sb.Append(FormattableString.Invariant($" [camera at {at.x:0.##},{at.y:0.##},{at.z:0.##} size {cam.orthographicSize:0.##}]"));
		}
		sb.AppendLine();
		for (int i = 0; i < t.childCount; i++) {
			print(t.GetChild(i), depth + 1, sb);
		}
	}
}
