// Stands in for the SmartFox 2X SFSArray: a list of typed values, with plain JSON in and out.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Sfs2X.Entities.Data {
	/// <summary>As the library's array, it is also an ICollection of its values.</summary>
	public class SFSArray : ISFSArray, ICollection {
		private readonly List<SFSDataWrapper> items = new List<SFSDataWrapper>();

		public static SFSArray NewInstance() {
			return new SFSArray();
		}

		/// <summary>Parses a JSON array, with the same rules as SFSObject.NewFromJsonData.</summary>
		public static ISFSArray NewFromJsonData(string json) {
			return SFSJson.ParseArray(json);
		}

		/// <summary>An SFSArray holding the elements of a plain array.</summary>
		internal static SFSArray FromArray(Array values) {
			SFSArray res = new SFSArray();
			foreach (object v in values) {
				res.Add(new SFSDataWrapper(SFSConvert.TypeOf(v), v));
			}
			return res;
		}

		public int Count {
			get { return items.Count; }
		}

		public int Size() {
			return items.Count;
		}

		bool ICollection.IsSynchronized {
			get { return false; }
		}

		object ICollection.SyncRoot {
			get { return this; }
		}

		void ICollection.CopyTo(Array array, int index) {
			foreach (SFSDataWrapper w in items) {
				array.SetValue(w.Data, index++);
			}
		}

		IEnumerator IEnumerable.GetEnumerator() {
			foreach (SFSDataWrapper w in items) {
				yield return w.Data;
			}
		}

		public bool IsNull(int index) {
			SFSDataWrapper w = items[index];
			return w.Type == SFSDataType.NULL || w.Data == null;
		}

		/// <summary>True when an element's stored value equals obj.</summary>
		public bool Contains(object obj) {
			foreach (SFSDataWrapper w in items) {
				if (Equals(w.Data, obj)) {
					return true;
				}
			}
			return false;
		}

		public object GetElementAt(int index) {
			return items[index].Data;
		}

		public SFSDataWrapper GetWrappedElementAt(int index) {
			return items[index];
		}

		public object RemoveElementAt(int index) {
			object data = items[index].Data;
			items.RemoveAt(index);
			return data;
		}

		internal void Add(SFSDataWrapper w) {
			items.Add(w);
		}

		private void Add(SFSDataType type, object val) {
			items.Add(val == null ? new SFSDataWrapper(SFSDataType.NULL, null) : new SFSDataWrapper(type, val));
		}

		public bool GetBool(int index) { return SFSConvert.ToBool(GetElementAt(index)); }
		public byte GetByte(int index) { return SFSConvert.ToByte(GetElementAt(index)); }
		public short GetShort(int index) { return SFSConvert.ToShort(GetElementAt(index)); }
		/// <summary>
		/// These getters convert through SFSConvert; the SmartFox array casts the stored value, so
		/// there an int read from a stored long or string throws.
		/// </summary>
		public int GetInt(int index) { return SFSConvert.ToInt(GetElementAt(index)); }
		public long GetLong(int index) { return SFSConvert.ToLong(GetElementAt(index)); }
		public float GetFloat(int index) { return SFSConvert.ToFloat(GetElementAt(index)); }
		public double GetDouble(int index) { return SFSConvert.ToDouble(GetElementAt(index)); }
		public string GetUtfString(int index) { return SFSConvert.ToUtfString(GetElementAt(index)); }
		public int[] GetIntArray(int index) { return SFSConvert.ToArray<int>(GetElementAt(index), SFSConvert.ToInt); }
		public string[] GetUtfStringArray(int index) { return SFSConvert.ToArray<string>(GetElementAt(index), SFSConvert.ToUtfString); }
		public ISFSArray GetSFSArray(int index) { return SFSConvert.ToSFSArray(GetElementAt(index)); }
		public ISFSObject GetSFSObject(int index) { return SFSConvert.ToSFSObject(GetElementAt(index)); }

		public void AddNull() { Add(SFSDataType.NULL, null); }
		public void AddBool(bool val) { Add(SFSDataType.BOOL, val); }
		public void AddByte(byte val) { Add(SFSDataType.BYTE, val); }
		public void AddShort(short val) { Add(SFSDataType.SHORT, val); }
		public void AddInt(int val) { Add(SFSDataType.INT, val); }
		public void AddLong(long val) { Add(SFSDataType.LONG, val); }
		public void AddFloat(float val) { Add(SFSDataType.FLOAT, val); }
		public void AddDouble(double val) { Add(SFSDataType.DOUBLE, val); }
		public void AddUtfString(string val) { Add(SFSDataType.UTF_STRING, val); }
		public void AddIntArray(int[] val) { Add(SFSDataType.INT_ARRAY, val); }
		public void AddUtfStringArray(string[] val) { Add(SFSDataType.UTF_STRING_ARRAY, val); }
		public void AddSFSArray(ISFSArray val) { Add(SFSDataType.SFS_ARRAY, val); }
		public void AddSFSObject(ISFSObject val) { Add(SFSDataType.SFS_OBJECT, val); }

		public string ToJson() {
			return SFSJson.Write(this);
		}

		/// <summary>The JSON text, so that logs and assertion messages show the content.</summary>
		public override string ToString() {
			return ToJson();
		}
	}
}
