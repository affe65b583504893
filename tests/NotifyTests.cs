/*
 * Queues two notices, then steps frames and seconds to check that the toast shows the warning
 * first, moves to the info notice after about two seconds, and hides once the queue is empty.
 */
using UnityEngine;
using Xunit;

public class NotifyTests : GameTest {
	[Fact]
	public void noticesShowOneAtATimeInTheToastThenItHides() {
		RuntimeCenterData.language = SystemLanguage.English;
		new BuilderAreBusyNotificationAdapter().show();
		new WaitingASecondNotifycationAdapter().show();
		var notify = NotifyController.getIns();
		// Before any frame runs, both notices wait in messages; the first is taken on the next
		// frame.
		Assert.Equal(2, notify.messages.Count);

		PlayerLoop.RunFrame();
		Assert.Equal("Builders Are Busy", notify.toastText.text);
		Assert.Equal(NotifyController.NotifyType.warning, notify.current.type);
		Assert.True(notify.toast.activeSelf);

		PlayerLoop.RunSeconds(2.1f);
		Assert.Equal(new WaitingASecondNotifycationAdapter().getText(), notify.toastText.text);
		Assert.Equal(NotifyController.NotifyType.info, notify.current.type);

		PlayerLoop.RunSeconds(2.1f);
		Assert.Null(notify.current);
		Assert.False(notify.toast.activeSelf);
	}
}
