// Stands in for the SmartFox 2X SFSObject: an ordered map of typed values, with plain JSON in and out.
using System;
using System.Collections.Generic;

namespace Sfs2X.Entities.Data {
	public class SFSObject : ISFSObject {
		// Keys keep their insertion order; putting an existing key keeps its place.
		private readonly OrderedDictionary<string, SFSDataWrapper> items = new OrderedDictionary<string, SFSDataWrapper>();

		public static SFSObject NewInstance() {
			return new SFSObject();
		}

		/// <summary>
		/// Parses a JSON object: objects become SFSObjects, arrays SFSArrays, strings utf strings,
		/// true/false bools, null a null value; a number is an int when it fits, else a long, else a double.
		/// </summary>
		public static ISFSObject NewFromJsonData(string json) {
			return SFSJson.ParseObject(json);
		}

		public bool ContainsKey(string key) {
			return items.ContainsKey(key);
		}

		/// <summary>True for a missing key as well as for a stored null.</summary>
		public bool IsNull(string key) {
			SFSDataWrapper w;
			return !items.TryGetValue(key, out w) || w.Type == SFSDataType.NULL || w.Data == null;
		}

		public string[] GetKeys() {
			string[] keys = new string[items.Count];
			items.Keys.CopyTo(keys, 0);
			return keys;
		}

		public int Size() {
			return items.Count;
		}

		public void RemoveElement(string key) {
			items.Remove(key);
		}

		/// <summary>The wrapped value, or null when the key is missing.</summary>
		public SFSDataWrapper GetData(string key) {
			SFSDataWrapper w;
			return items.TryGetValue(key, out w) ? w : null;
		}

		private object Get(string key) {
			SFSDataWrapper w;
			return items.TryGetValue(key, out w) ? w.Data : null;
		}

		internal void Put(string key, SFSDataWrapper w) {
			if (key == null) {
				throw new ArgumentNullException("key", "SFSObject key cannot be null");
			}
			items[key] = w;
		}

		private void Put(string key, SFSDataType type, object val) {
			Put(key, val == null ? new SFSDataWrapper(SFSDataType.NULL, null) : new SFSDataWrapper(type, val));
		}

		public bool GetBool(string key) { return SFSConvert.ToBool(Get(key)); }
		public byte GetByte(string key) { return SFSConvert.ToByte(Get(key)); }
		public short GetShort(string key) { return SFSConvert.ToShort(Get(key)); }
		public int GetInt(string key) { return SFSConvert.ToInt(Get(key)); }
		public long GetLong(string key) { return SFSConvert.ToLong(Get(key)); }
		public float GetFloat(string key) { return SFSConvert.ToFloat(Get(key)); }
		public double GetDouble(string key) { return SFSConvert.ToDouble(Get(key)); }
		public string GetUtfString(string key) { return SFSConvert.ToUtfString(Get(key)); }
		public bool[] GetBoolArray(string key) { return SFSConvert.ToArray<bool>(Get(key), SFSConvert.ToBool); }
		public short[] GetShortArray(string key) { return SFSConvert.ToArray<short>(Get(key), SFSConvert.ToShort); }
		public int[] GetIntArray(string key) { return SFSConvert.ToArray<int>(Get(key), SFSConvert.ToInt); }
		public long[] GetLongArray(string key) { return SFSConvert.ToArray<long>(Get(key), SFSConvert.ToLong); }
		public float[] GetFloatArray(string key) { return SFSConvert.ToArray<float>(Get(key), SFSConvert.ToFloat); }
		public double[] GetDoubleArray(string key) { return SFSConvert.ToArray<double>(Get(key), SFSConvert.ToDouble); }
		public string[] GetUtfStringArray(string key) { return SFSConvert.ToArray<string>(Get(key), SFSConvert.ToUtfString); }
		public ISFSArray GetSFSArray(string key) { return SFSConvert.ToSFSArray(Get(key)); }
		public ISFSObject GetSFSObject(string key) { return SFSConvert.ToSFSObject(Get(key)); }

		public void PutNull(string key) { Put(key, SFSDataType.NULL, null); }
		public void PutBool(string key, bool val) { Put(key, SFSDataType.BOOL, val); }
		public void PutByte(string key, byte val) { Put(key, SFSDataType.BYTE, val); }
		public void PutShort(string key, short val) { Put(key, SFSDataType.SHORT, val); }
		public void PutInt(string key, int val) { Put(key, SFSDataType.INT, val); }
		public void PutLong(string key, long val) { Put(key, SFSDataType.LONG, val); }
		public void PutFloat(string key, float val) { Put(key, SFSDataType.FLOAT, val); }
		public void PutDouble(string key, double val) { Put(key, SFSDataType.DOUBLE, val); }
		public void PutUtfString(string key, string val) { Put(key, SFSDataType.UTF_STRING, val); }
		public void PutBoolArray(string key, bool[] val) { Put(key, SFSDataType.BOOL_ARRAY, val); }
		public void PutShortArray(string key, short[] val) { Put(key, SFSDataType.SHORT_ARRAY, val); }
		public void PutIntArray(string key, int[] val) { Put(key, SFSDataType.INT_ARRAY, val); }
		public void PutLongArray(string key, long[] val) { Put(key, SFSDataType.LONG_ARRAY, val); }
		public void PutFloatArray(string key, float[] val) { Put(key, SFSDataType.FLOAT_ARRAY, val); }
		public void PutDoubleArray(string key, double[] val) { Put(key, SFSDataType.DOUBLE_ARRAY, val); }
		public void PutUtfStringArray(string key, string[] val) { Put(key, SFSDataType.UTF_STRING_ARRAY, val); }
		public void PutSFSArray(string key, ISFSArray val) { Put(key, SFSDataType.SFS_ARRAY, val); }
		public void PutSFSObject(string key, ISFSObject val) { Put(key, SFSDataType.SFS_OBJECT, val); }

		public string ToJson() {
			return SFSJson.Write(this);
		}

		/// <summary>The JSON text, so that logs and assertion messages show the content.</summary>
		public override string ToString() {
			return ToJson();
		}
	}
}
