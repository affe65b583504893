/*
 * Reads an SFSObject entry's raw value as a string array.
 */
using Sfs2X.Entities.Data;
public class SmartFoxUtils {
	public static string[] getUtfStringArray(ISFSObject o, string key) {
        return (string[])o.GetData(key).Data;
    }
}
