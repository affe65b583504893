using System.Collections.Generic;

/// <summary>
/// Told each time the replays of the player's defence log arrive.
/// </summary>
public interface WorldmapReplayListCallback {
	void updateReplayList(List<WorldMapReplayData> replayList);
}
