using System;
using System.IO;
using System.Reflection;
using System.Reflection.Emit;
using Sfs2X.StandIn;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>
/// Starts the game the way the host does: a fresh engine and random sequence, an unpaid store, no
/// one signed in, the host's scene table, the remote settings and the server stand-in answering
/// from a temporary copy of host/server (with a test's data over it).
/// </summary>
public class GameRun : IDisposable {
	public readonly GameServer server;
	public readonly string folder;

	public GameRun() {
		resetStatics(typeof(SplashSceneController).Assembly);
		resetStatics(typeof(Facebook.Unity.FB).Assembly);
		PlayerLoop.Reset();
		UnityEngine.Purchasing.StandInStore.Reset();
		Social.signIn(null);
		UnityEngine.Random.InitState(0);
		PlayerPrefs.filePath = null;
		PlayerPrefs.DeleteAll();
		Resources.root = Path.Combine(ServerData.repoRoot, "Resources");
		Scenes.fill();
		folder = Path.Combine(Path.GetTempPath(), "game-run-" + Environment.ProcessId + "-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(folder);
		ServerData.copy(Path.Combine(ServerData.repoRoot, "host", "server"), folder);
		ServerData.readRemoteSettings(folder);
		server = new GameServer(folder, ClientConfigManager.configData.Host, ClientConfigManager.configData.Port);
		server.Received = r => ServerData.answer(folder, r);
	}

	/// <summary>
	/// Gives the game's static fields their values at the start of a process again (tests share one
	/// process; the host starts a new one): each set to its default, then its class's static
	/// initializer run again.
	/// </summary>
	static void resetStatics(Assembly assembly) {
		foreach (Type t in assembly.GetTypes()) {
			if (t.ContainsGenericParameters || t.IsEnum || t.IsInterface) {
				continue;
			}
			foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
				if (!f.IsLiteral && !f.IsInitOnly) {
					f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
				}
			}
			if (t.TypeInitializer != null) {
				// Reflection does not run a type initializer twice: a call to it does.
				DynamicMethod init = new DynamicMethod("init", null, Type.EmptyTypes, t.Module, true);
				ILGenerator il = init.GetILGenerator();
				il.Emit(OpCodes.Call, t.TypeInitializer);
				il.Emit(OpCodes.Ret);
				init.Invoke(null, null);
			}
		}
	}

	/// <summary>Copies tests/data/name (answers and master/ tables) over the server's folder.</summary>
	public void data(string name) {
		ServerData.copy(Path.Combine(ServerData.repoRoot, "tests", "data", name), folder);
	}

	/// <summary>The server's answer to cmd from now on (a JSON object); null removes it.</summary>
	public void answer(string cmd, string json) {
		string file = Path.Combine(folder, cmd + ".json");
		if (json == null) {
			File.Delete(file);
		} else {
			File.WriteAllText(file, json);
		}
	}

	/// <summary>Loads SplashScene and runs frames until the splash has opened the first scene.</summary>
	public void login() {
		SceneManager.LoadScene("SplashScene");
		frames(1);
		Assert.True(PlayerLoop.RunUntil(() => SceneManager.GetActiveScene().name != "SplashScene", 1200), "still on the splash after a minute");
		frames(2);
	}

	/// <summary>A click on the active object at path, as the EventSystem makes it, then one frame.</summary>
	public void click(string path) {
		GameObject go = GameObject.Find(path);
		Assert.True(go != null, "no active object at " + path);
		PointerInput.Click(go);
		frames(1);
	}

	public void frames(int count) {
		PlayerLoop.RunFrames(count);
	}

	public void seconds(float s) {
		PlayerLoop.RunSeconds(s);
	}

	/// <summary>Runs frames until cond holds; fails after maxSeconds of game time.</summary>
	public void until(Func<bool> cond, float maxSeconds = 30) {
		Assert.True(PlayerLoop.RunUntil(cond, (int)(maxSeconds / PlayerLoop.frameStep)), "condition not met in " + maxSeconds + " s");
	}

	public void Dispose() {
		server.Stop();
		PlayerLoop.Reset();
		Directory.Delete(folder, true);
	}
}
