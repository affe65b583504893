/*
 * Checks that an async load returns null at once, sets the prefab a frame later, and keeps its
 * first path when another load is asked for.
 */
using UnityEngine;
using Xunit;

public class PrefabLoadTests : GameTest {
	[Fact]
	public void anAsyncLoadGivesThePrefabAfterAFrameAndThePathIsFixed() {
		var def = new PrefabDefine();
		Assert.Null(def.load("Prefabs/Missing/Thing", true));
		Assert.True(def.isLoading);
		PlayerLoop.RunFrame();
		Assert.NotNull(def.prefab);
		Assert.False(def.isLoading);
		Assert.True(def.isLoadedWithPath("Prefabs/Missing/Thing"));
		Assert.Null(def.load("Prefabs/Other", false));
		Assert.True(def.isTheSamePath("Prefabs/Missing/Thing"));
	}
}
