/*
 * Runs an async prefab job for three frames and checks that its callback gets the job exactly once
 * and that the pooled define holds the same prefab.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class PrefabPoolTests : GameTest {
	class Recorder : ICallbackPerform {
		public List<object> told = new List<object>();
		public void perform(object o) { told.Add(o); }
	}

	[Fact]
	public void anAsyncJobGetsThePooledPrefabAndTellsItsCallbackOnce() {
		var recorder = new Recorder();
		var job = new LoadPrefabAsyncJob("Prefabs/Sound/Sound");
		job.addCallback(recorder);
		job.exe();
		Assert.Empty(recorder.told);

		PlayerLoop.RunFrames(3);

		Assert.Equal(new object[] { job }, recorder.told);
		Assert.NotNull(job.prefab.GetComponent<SoundEffect>());
		var define = PrefabControllerV2.instance.loadPrefab("Prefabs/Sound/Sound");
		// A second loadPrefab for the path gives back the same define object, so the pool keeps
		// one entry per path.
		Assert.Same(define, PrefabControllerV2.instance.loadPrefab("Prefabs/Sound/Sound", false));
		Assert.Same(job.prefab, define.prefab);
	}
}
