// Stands in for the SmartFox 2X ISFSObject interface: the typed key-value object the game reads and fills.

namespace Sfs2X.Entities.Data {
	/// <summary>
	/// An ordered map of typed values. A getter on a missing key or a null value gives the type's
	/// default (0, false, null); the numeric getters convert any stored number.
	/// </summary>
	public interface ISFSObject {
		bool ContainsKey(string key);
		bool IsNull(string key);
		string[] GetKeys();
		int Size();
		void RemoveElement(string key);
		SFSDataWrapper GetData(string key);

		bool GetBool(string key);
		byte GetByte(string key);
		short GetShort(string key);
		int GetInt(string key);
		long GetLong(string key);
		float GetFloat(string key);
		double GetDouble(string key);
		string GetUtfString(string key);
		bool[] GetBoolArray(string key);
		short[] GetShortArray(string key);
		int[] GetIntArray(string key);
		long[] GetLongArray(string key);
		float[] GetFloatArray(string key);
		double[] GetDoubleArray(string key);
		string[] GetUtfStringArray(string key);
		ISFSArray GetSFSArray(string key);
		ISFSObject GetSFSObject(string key);

		void PutNull(string key);
		void PutBool(string key, bool val);
		void PutByte(string key, byte val);
		void PutShort(string key, short val);
		void PutInt(string key, int val);
		void PutLong(string key, long val);
		void PutFloat(string key, float val);
		void PutDouble(string key, double val);
		void PutUtfString(string key, string val);
		void PutBoolArray(string key, bool[] val);
		void PutShortArray(string key, short[] val);
		void PutIntArray(string key, int[] val);
		void PutLongArray(string key, long[] val);
		void PutFloatArray(string key, float[] val);
		void PutDoubleArray(string key, double[] val);
		void PutUtfStringArray(string key, string[] val);
		void PutSFSArray(string key, ISFSArray val);
		void PutSFSObject(string key, ISFSObject val);

		/// <summary>Plain JSON: nested objects and arrays as JSON objects and arrays.</summary>
		string ToJson();
	}
}
