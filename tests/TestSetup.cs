using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in keeps its state in statics: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>A fresh engine for each test: no objects, time 0, empty PlayerPrefs in memory.</summary>
public abstract class GameTest {
	protected GameTest() {
		PlayerLoop.Reset();
		PlayerPrefs.filePath = null;
		PlayerPrefs.DeleteAll();
	}

	protected static string tempFile(string name) {
		return Path.Combine(Path.GetTempPath(), "game-tests-" + System.Environment.ProcessId + "-" + name);
	}
}
