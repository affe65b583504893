using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using Sfs2X.Entities.Data;
using Sfs2X.StandIn;

/// <summary>
/// The folders the host runs from: the repository's Resources and the server stand-in's answers.
/// The answers are copied to a working folder, where the get_master_data answer is built from the
/// master tables (master/NAME.json, one a table) as each request arrives, and the remote settings
/// are read from.
/// </summary>
public static class ServerData {
	static readonly JsonDocumentOptions options = new JsonDocumentOptions { CommentHandling = JsonCommentHandling.Skip, AllowTrailingCommas = true };

	/// <summary>The repository's root: the first folder up from the program that holds Game.sln.</summary>
	public static string repoRoot {
		get {
			for (DirectoryInfo d = new DirectoryInfo(AppContext.BaseDirectory); d != null; d = d.Parent) {
				if (File.Exists(Path.Combine(d.FullName, "Game.sln"))) {
					return d.FullName;
				}
			}
			throw new DirectoryNotFoundException("Game.sln not found above " + AppContext.BaseDirectory);
		}
	}

	/// <summary>Copies the answers and master tables of source over those of target.</summary>
	public static void copy(string source, string target) {
		foreach (string file in Directory.GetFiles(source, "*.json", SearchOption.AllDirectories)) {
			string to = Path.Combine(target, Path.GetRelativePath(source, file));
			Directory.CreateDirectory(Path.GetDirectoryName(to));
			File.Copy(file, to, true);
		}
	}

	/// <summary>
	/// Writes the answer file that a request needs built as it arrives, before the server reads it:
	/// get_master_data.json, each file the request names by the date it holds.
	/// </summary>
	public static void answer(string folder, GameServer.ReceivedRequest r) {
		if (r.Command != "get_master_data") {
			return;
		}
		ISFSArray files = r.Params.GetSFSArray("files");
		List<object> answer = new List<object>();
		for (int i = 0; i < files.Count; i++) {
			answer.Add(masterDataAnswer(folder, files.GetSFSObject(i).GetUtfString("name"), files.GetSFSObject(i).GetLong("date")));
		}
		File.WriteAllText(Path.Combine(folder, "get_master_data.json"), JsonSerializer.Serialize(new Dictionary<string, object> { { "files", answer } }));
	}

	/// <summary>
	/// One file of a get_master_data answer: its name, a date and, unless the client already holds
	/// that date, its table as JSON text ("version"): the table of master/NAME.json, or an empty table.
	/// The date is a stamp of the table's content, so a changed table goes out again.
	/// </summary>
	static Dictionary<string, object> masterDataAnswer(string folder, string name, long held) {
		string table = Path.Combine(folder, "master", name + ".json");
		string content = "{}";
		if (File.Exists(table)) {
			using (JsonDocument doc = JsonDocument.Parse(File.ReadAllText(table), options)) {
				content = JsonSerializer.Serialize(doc.RootElement);
			}
		}
		long date = 1;
		foreach (char c in content) {
			date = (date * 31 + c) % 2147483647;
		}
		Dictionary<string, object> file = new Dictionary<string, object> { { "name", name }, { "date", date } };
		if (held != date) {
			file["version"] = content;
		}
		return file;
	}

	/// <summary>
	/// Fills UARemoteSettings from the folder's remote_settings.json, when there is one: a string,
	/// number or bool as such, an object or array as its JSON text.
	/// </summary>
	public static void readRemoteSettings(string folder) {
		string path = Path.Combine(folder, "remote_settings.json");
		if (!File.Exists(path)) {
			return;
		}
		using (JsonDocument doc = JsonDocument.Parse(File.ReadAllText(path), options)) {
			foreach (JsonProperty p in doc.RootElement.EnumerateObject()) {
				UARemoteSettings.settings[p.Name] = p.Value.ValueKind switch {
					JsonValueKind.String => p.Value.GetString(),
					JsonValueKind.Number => p.Value.GetDouble(),
					JsonValueKind.True or JsonValueKind.False => p.Value.GetBoolean(),
					_ => p.Value.GetRawText()
				};
			}
		}
	}
}
