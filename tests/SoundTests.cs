/*
 * Checks the pooled sound effect: a spawn plays the clip and stays busy for one frame, after which
 * the same object is handed out again, muted while the sound toggle is off.
 */
using UnityEngine;
using Xunit;

public class SoundTests : GameTest {
	[Fact]
	public void aSoundPlaysItsClipReturnsToThePoolAndFollowsTheSoundToggle() {
		var sound = SoundEffectController.spawn0(SoundType.Button);
		Assert.Equal("Button", sound.audioSource.lastOneShot.name);
		Assert.False(sound.audioSource.mute);
		Assert.False(sound.isAvailable());

		PlayerLoop.RunFrame();
		Assert.True(sound.isAvailable());

		PreferenceManager.saveSoundToggle(0);
		Assert.Same(sound, SoundEffectController.spawn0(SoundType.Gunshot));
		Assert.Equal("Gunshot", sound.audioSource.lastOneShot.name);
		Assert.True(sound.audioSource.mute);
		Assert.NotSame(sound, SoundEffectController.spawn0(SoundType.Button));
	}
}
