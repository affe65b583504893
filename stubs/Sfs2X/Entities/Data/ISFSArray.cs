// Stands in for the SmartFox 2X ISFSArray interface: the typed list the game reads and fills.

namespace Sfs2X.Entities.Data {
	/// <summary>
	/// A list of typed values. The numeric getters convert any stored number; a stored null reads as
	/// the type's default. An index outside the list throws ArgumentOutOfRangeException.
	/// </summary>
	public interface ISFSArray {
		int Count { get; }
		int Size();
		bool IsNull(int index);
		bool Contains(object obj);
		/// <summary>The stored value at index (int, string, ISFSObject...).</summary>
		object GetElementAt(int index);
		SFSDataWrapper GetWrappedElementAt(int index);
		object RemoveElementAt(int index);

		bool GetBool(int index);
		byte GetByte(int index);
		short GetShort(int index);
		int GetInt(int index);
		long GetLong(int index);
		float GetFloat(int index);
		double GetDouble(int index);
		string GetUtfString(int index);
		int[] GetIntArray(int index);
		string[] GetUtfStringArray(int index);
		ISFSArray GetSFSArray(int index);
		ISFSObject GetSFSObject(int index);

		void AddNull();
		void AddBool(bool val);
		void AddByte(byte val);
		void AddShort(short val);
		void AddInt(int val);
		void AddLong(long val);
		void AddFloat(float val);
		void AddDouble(double val);
		void AddUtfString(string val);
		void AddIntArray(int[] val);
		void AddUtfStringArray(string[] val);
		void AddSFSArray(ISFSArray val);
		void AddSFSObject(ISFSObject val);

		/// <summary>Plain JSON array.</summary>
		string ToJson();
	}
}
