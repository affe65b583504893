/*
 * Holds client-side state for device linking in a lazily created singleton. It sends
 * "get_link_device_code" and "link_device" requests through GlobalService and routes the server
 * replies back to whichever panel registered a callback. A code request caches the returned code
 * with a RisingTimer built from the server's current and expiry times, and reuses that code until
 * the timer finishes. Each request kind has a 0/1 state flag so only one request of that kind is
 * outstanding, and the reply handler resets it.
 */
using UnityEngine;
using Sfs2X.Entities.Data;
using System;

public class LinkDeviceController
{
	/// <summary>
	/// Pairs a received code with a RisingTimer spanning the server's current time to the code's
	/// expiry time.
	/// </summary>
	public class CodeLink
	{
		public RisingTimer timer;
		public string codeLink{ get; private set; }

		public CodeLink (long timeStart, long timeEnd, string code)
		{
			timer = new RisingTimer (timeStart, timeEnd);
			codeLink = code;
		}
	}

	public CodeLink currentCodeLink {
		get {
			return codeLink;
		}
	}

	private OnReceiveCode getCodeCallback;
	private OnResultCode sendCodeCallback;
	private CodeLink codeLink;
	private int getCodeState, sendCodeState;

	private static LinkDeviceController ins;

	public static LinkDeviceController instance {
		get {
			if (ins == null) {
				ins = new LinkDeviceController ();
			}
			return ins;
		}
	}

	/// <summary>
	/// Replies that arrive before anything has touched instance are dropped rather than creating
	/// the controller.
	/// </summary>
	public static void OnExtensionResponse (string cmd, ISFSObject data)
	{
		if (ins != null) {
			instance.OnExtension (cmd, data);
		}
	}

	private void OnExtension (string cmd, ISFSObject data)
	{
		if (cmd == "link_device") {
			HandleLinkDevice (data);
		} else if (cmd == "get_link_device_code") {
			HandleGetLinkCode (data);
		}
	}

	/// <summary>
	/// Dropping the singleton discards the cached code and both pending flags, so the next access
	/// to instance starts from an empty controller.
	/// </summary>
	public static void OnConnectionLost ()
	{
		if (ins != null) {
			ins = null;
		}
	}

	/// <summary>
	/// Any errorCode reports 2 to the send callback, including codes outside 1 to 5, which show no
	/// notification; a reply with no errorCode reports 1.
	/// </summary>
	private void HandleLinkDevice (ISFSObject data)
	{
		if (data.ContainsKey ("errorCode")) {
			int errorCode = data.GetInt ("errorCode");
			switch (errorCode) {
			case 1:
				new CannotMapAccountNotificationAdapter ().show ();
				break;
			case 2:
				new TheSameLoginTypeNotificationAdapter ().show ();
				break;
			case 3:
				new WrongLinkCodeNotificationAdapter ().show ();
				break;
			case 4:
				new ExpiredLinkCodeNotificationAdapter ().show ();
				break;
			case 5:
				new UnsupportPlatformNotificationAdapter ().show ();
				break;
			}
			callBackResultCode (2);
		} else {
			callBackResultCode (1);
		}
		sendCodeState = 0;
	}

	/// <summary>
	/// A code whose timer is already finished on arrival triggers a fresh request at once instead
	/// of being handed to the panel. An errorCode other than 1 leaves the callback uncalled.
	/// </summary>
	private void HandleGetLinkCode (ISFSObject data)
	{
		getCodeState = 0;
		if (data.ContainsKey ("errorCode")) {
			int errorCode = data.GetInt ("errorCode");
			if (errorCode == 1) {
				callBackReceiveCode (2);
			} else {
				
			}
		} else {
			string code = data.GetUtfString ("link_device_code");
			long serverNow = data.GetLong ("current");
			long expiredTime = data.GetLong ("expired_time");

			codeLink = new CodeLink (serverNow, expiredTime, code);
			codeLink.timer.updateMe ();
			if (codeLink.timer.isFinished) {
				_getLinkCode ();
			} else {
				callBackReceiveCode (1);
			}
		}
	}

	public void removeGetLinkCallBack (OnReceiveCode callback)
	{
		if (getCodeCallback != null && getCodeCallback.Equals (callback)) {
			getCodeCallback = null;
		}
	}

	/// <summary>
	/// While the first code request is still pending, this only swaps the callback, so the reply
	/// goes to the latest caller.
	/// </summary>
	public void getLinkCode (OnReceiveCode callback)
	{
		getCodeCallback = callback;
		if (codeLink == null) {
			if (getCodeState == 0) {
				_getLinkCode ();
			}
			return;
		} else {
			codeLink.timer.updateMe ();
			if (codeLink.timer.isFinished) {
				_getLinkCode ();
			} else {
				callBackReceiveCode (1);
			}
		}
	}

	private void _getLinkCode ()
	{
		getCodeState = 1;
		GlobalService.getLinkCode ();
	}

	private void callBackReceiveCode (int result)
	{
		if (getCodeCallback != null) {
			getCodeCallback.OnReceiveCode (result);
		}
	}

	// Send code
	public void sendLinkCode (OnResultCode callback, string codeToSend)
	{
		sendCodeCallback = callback;
		if (sendCodeState == 0) {
			_sendLinkCode (codeToSend);
			return;
		}
	}

	public void removeSendLinkCallBack (OnResultCode callback)
	{
		if (sendCodeCallback != null && sendCodeCallback.Equals (callback)) {
			sendCodeCallback = null;
		}
	}

	private void _sendLinkCode (string codeToSend)
	{
		sendCodeState = 1;
		GlobalService.sendLinkCode (codeToSend);
	}

	/// <summary>
	/// With no listener, a successful link still surfaces: it opens the link dialog already on the
	/// success panel, or switches an open one to it.
	/// </summary>
	private void callBackResultCode (int result)
	{
		if (sendCodeCallback != null) {
			sendCodeCallback.OnResultCode (result);
		} else if (result == 1) {
			if (LinkCodeDialog.instance == null) {
				LinkCodeDialog.static_Show (OverlayCanvasController.getIns ().transform, true);
			} else {
				LinkCodeDialog.instance.showInfoPanel (InfoLinkCodeState.LinkSuccess);
			}
		}
	}
}
