/*
 * Steps the engine clock by hand to check the countdown and finish of BuilderTimer and the
 * one-time finish action of RisingTimer.
 */
using UnityEngine;
using Xunit;

public class TimerTests : GameTest {
	[Fact]
	public void aBuilderTimerCountsDownWithTheFramesAndFinishesOnce() {
		var timer = new BuilderTimer(1000, 4000);
		// 4000 − 1000 ms gives 3 s; after 1.5 s, 1.5 s remain and read as 1.
		Assert.Equal(3, timer.remainTimeInSecond);

		PlayerLoop.RunSeconds(1.5f);
		timer.updateMe();
		Assert.Equal(1, timer.remainTimeInSecond);
		Assert.False(timer.isFinished);

		Assert.True(PlayerLoop.RunUntil(() => { timer.updateMe(); return timer.isFinished; }));
		Assert.InRange(Time.realtimeSinceStartup, 3f, 3.1f);
		Assert.Equal(0, timer.remainTimeInSecond);
	}

	[Fact]
	public void theFinishActionRunsOnceAndAtOnceForAnElapsedTime() {
		int calls = 0;
		var elapsed = new RisingTimer(5000, 5000, () => calls++);
		Assert.True(elapsed.isFinished);
		Assert.Equal(1, calls);

		var timer = new RisingTimer(0, 60000, () => calls++);
		// A second forceFinish and an update after finishing run nothing more, so calls only
		// reaches 2.
		timer.forceFinish();
		timer.forceFinish();
		timer.updateMe();
		Assert.Equal(2, calls);
	}
}
