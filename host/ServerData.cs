using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

/// <summary>
/// The folders the host runs from: the repository's Resources and the server stand-in's answers.
/// The answers are copied to a working folder, where the get_master_data answer is built from the
/// master tables (master/NAME.json, one a table).
/// </summary>
public static class ServerData {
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

	/// <summary>Copies the answers and master tables of source over those of target, then rebuilds the master-data answer.</summary>
	public static void copy(string source, string target) {
		foreach (string file in Directory.GetFiles(source, "*.json", SearchOption.AllDirectories)) {
			string to = Path.Combine(target, Path.GetRelativePath(source, file));
			Directory.CreateDirectory(Path.GetDirectoryName(to));
			File.Copy(file, to, true);
		}
		buildMasterData(target);
	}

	/// <summary>
	/// get_master_data.json: one answer a master-data file, in the order MasterDataFiles names them
	/// (the order the game asks), each with the file's name, a date and its table as JSON text: the
	/// table of master/NAME.json, or an empty table.
	/// </summary>
	public static void buildMasterData(string folder) {
		List<object> answers = new List<object>();
		foreach (string name in Enum.GetNames(typeof(MasterDataFiles))) {
			string table = Path.Combine(folder, "master", name + ".json");
			string content = "{}";
			if (File.Exists(table)) {
				using (JsonDocument doc = JsonDocument.Parse(File.ReadAllText(table), new JsonDocumentOptions { CommentHandling = JsonCommentHandling.Skip, AllowTrailingCommas = true })) {
					content = JsonSerializer.Serialize(doc.RootElement);
				}
			}
			Dictionary<string, object> file = new Dictionary<string, object> { { "name", name }, { "date", 1L }, { "version", content } };
			answers.Add(new Dictionary<string, object> { { "files", new object[] { file } } });
		}
		File.WriteAllText(Path.Combine(folder, "get_master_data.json"), JsonSerializer.Serialize(answers));
	}
}
