using System;
using UnityEngine;

/// <summary>
/// Counts down end - start milliseconds from the moment it is created. start and end only give the
/// length, so both may come from the server clock or both from the device clock; the time that
/// passes is read from Time.realtimeSinceStartup, so a device clock change does not move it.
/// </summary>
public class RisingTimer {
	private long durationInMillisecond;
	private float createdAt;
	private Action onFinish;

	public RisingTimer(long start, long end) {
		durationInMillisecond = end - start;
		createdAt = Time.realtimeSinceStartup;
		remainTimeInSecond = (int)(Math.Max(durationInMillisecond, 0L) / 1000L);
	}

	/// <summary>
	/// A length of zero or less finishes at once, running onFinish before the constructor returns.
	/// </summary>
	public RisingTimer(long start, long end, Action onFinish) : this(start, end) {
		this.onFinish = onFinish;
		updateMe();
	}

	public bool isFinished { get; private set; }

	/// <summary>
	/// Whole seconds left, rounded down, as of the last updateMe.
	/// </summary>
	public int remainTimeInSecond { get; private set; }

	/// <summary>
	/// Called every frame by the owner; finishes once when no time is left.
	/// </summary>
	public void updateMe() {
		if (isFinished) {
			return;
		}
		long passed = (long)((Time.realtimeSinceStartup - createdAt) * 1000f);
		long remain = durationInMillisecond - Math.Max(passed, 0L);
		if (remain <= 0) {
			forceFinish();
		} else {
			remainTimeInSecond = (int)(remain / 1000L);
		}
	}

	public void forceFinish() {
		if (isFinished) {
			return;
		}
		isFinished = true;
		remainTimeInSecond = 0;
		finished();
	}

	protected virtual void finished() {
		if (onFinish != null) {
			onFinish();
		}
	}
}
