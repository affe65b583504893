using Sfs2X.Util;

/// <summary>
/// Where the client connects: the game server on this machine.
/// </summary>
public static class ClientConfigManager {
	public static string zone = "Game";

	/// <summary>False keeps the crypto handshake before the login, as the splash does by default.</summary>
	public static bool isnotUseEncrypt = false;

	public static ConfigData configData = new ConfigData { Host = "127.0.0.1", Port = 9933, Zone = zone };
}
