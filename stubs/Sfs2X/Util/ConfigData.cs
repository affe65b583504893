// Stands in for the SmartFox 2X ConfigData: where and how the client connects.

namespace Sfs2X.Util {
	/// <summary>
	/// Connection settings. Only Host, Port and Zone matter here: SmartFox.Connect looks up the
	/// in-process server registered as "Host:Port"; the others are kept as given.
	/// </summary>
	public class ConfigData {
		public string Host { get; set; } = "127.0.0.1";
		public int Port { get; set; } = 9933;
		public string UdpHost { get; set; }
		public int UdpPort { get; set; } = 9933;
		public string Zone { get; set; }
		public bool Debug { get; set; }
		public int HttpPort { get; set; } = 8080;
		public int HttpsPort { get; set; } = 8443;
		public bool UseBlueBox { get; set; } = true;
		public int BlueBoxPollingRate { get; set; } = 750;
		public bool TcpNoDelay { get; set; }

		public override string ToString() {
			return "[ConfigData " + Host + ":" + Port + " zone " + Zone + "]";
		}
	}
}
