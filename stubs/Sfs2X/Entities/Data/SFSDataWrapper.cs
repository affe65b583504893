// Stands in for the SmartFox 2X data wrapper and type codes: one typed value held by an SFSObject or SFSArray.

namespace Sfs2X.Entities.Data {
	/// <summary>The kinds of value an SFSObject or SFSArray holds.</summary>
	public enum SFSDataType {
		NULL,
		BOOL,
		BYTE,
		SHORT,
		INT,
		LONG,
		FLOAT,
		DOUBLE,
		UTF_STRING,
		BOOL_ARRAY,
		BYTE_ARRAY,
		SHORT_ARRAY,
		INT_ARRAY,
		LONG_ARRAY,
		FLOAT_ARRAY,
		DOUBLE_ARRAY,
		UTF_STRING_ARRAY,
		SFS_ARRAY,
		SFS_OBJECT
	}

	public class SFSDataWrapper {
		private readonly SFSDataType type;
		private readonly object data;

		public SFSDataWrapper(SFSDataType type, object data) {
			this.type = type;
			this.data = data;
		}

		public SFSDataType Type {
			get { return type; }
		}

		/// <summary>The value as stored: int, long, float, string, int[], string[], ISFSObject, ISFSArray...</summary>
		public object Data {
			get { return data; }
		}

		public override string ToString() {
			return "[" + type + "] " + data;
		}
	}
}
