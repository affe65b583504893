// Stands in for the SmartFox 2X SFSErrorCodes: message templates by error code, used to word error events.
using System;
using System.Collections.Generic;

namespace Sfs2X.Util {
	public static class SFSErrorCodes {
		private static readonly Dictionary<int, string> messages = new Dictionary<int, string>();

		/// <summary>Sets the template for a code; {0}, {1}... are filled from the error's params.</summary>
		public static void SetErrorMessage(int code, string message) {
			lock (messages) {
				messages[code] = message;
			}
		}

		/// <summary>The template for code filled with args, or "Error code N" when no template was set.</summary>
		public static string GetErrorMessage(int code, params object[] args) {
			string template;
			lock (messages) {
				if (!messages.TryGetValue(code, out template)) {
					template = null;
				}
			}
			if (template == null) {
				return "Error code " + code;
			}
			try {
				return string.Format(template, args ?? new object[0]);
			} catch (FormatException) {
				return template;
			}
		}
	}
}
