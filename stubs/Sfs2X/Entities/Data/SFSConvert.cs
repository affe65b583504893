// Stands in for the SmartFox 2X value reading rules: lenient conversions shared by SFSObject, SFSArray and variables.
using System;
using System.Collections;
using System.Globalization;

namespace Sfs2X.Entities.Data {
	/// <summary>
	/// Converts a stored value to the type a getter asks for. Any number converts to any numeric type
	/// (a fraction is truncated toward zero; a value that does not fit throws OverflowException), a
	/// numeric string is parsed, a bool reads as 1/0. Null reads as the type's default. Anything else
	/// throws InvalidCastException.
	/// </summary>
	internal static class SFSConvert {
		/// <summary>
		/// The library's getters take a value only as the type it was stored as, so reading a
		/// stored short with GetInt, for instance, fails there with an invalid cast; this stub
		/// converts between number types, numeric strings and bools instead, so code that passes
		/// here can still fail against the real client.
		/// </summary>
		internal static long ToLong(object v) {
			switch (v) {
				case null: return 0;
				case int i: return i;
				case long l: return l;
				case short s: return s;
				case byte b: return b;
				case sbyte sb: return sb;
				case ushort us: return us;
				case uint ui: return ui;
				case ulong ul: return checked((long)ul);
				case float f: return checked((long)Math.Truncate(f));
				case double d: return checked((long)Math.Truncate(d));
				case decimal m: return (long)Math.Truncate(m);
				case bool bo: return bo ? 1 : 0;
				case string str: {
					long l;
					if (long.TryParse(str, NumberStyles.Integer, CultureInfo.InvariantCulture, out l)) {
						return l;
					}
					double d;
					if (double.TryParse(str, NumberStyles.Float, CultureInfo.InvariantCulture, out d)) {
						return checked((long)Math.Truncate(d));
					}
					break;
				}
			}
			throw Mismatch(v, "a number");
		}

		internal static int ToInt(object v) {
			return checked((int)ToLong(v));
		}

		internal static short ToShort(object v) {
			return checked((short)ToLong(v));
		}

		internal static byte ToByte(object v) {
			return checked((byte)ToLong(v));
		}

		internal static double ToDouble(object v) {
			switch (v) {
				case null: return 0;
				case int i: return i;
				case long l: return l;
				case short s: return s;
				case byte b: return b;
				case sbyte sb: return sb;
				case ushort us: return us;
				case uint ui: return ui;
				case ulong ul: return ul;
				case float f: return f;
				case double d: return d;
				case decimal m: return (double)m;
				case bool bo: return bo ? 1 : 0;
				case string str: {
					double d;
					if (double.TryParse(str, NumberStyles.Float, CultureInfo.InvariantCulture, out d)) {
						return d;
					}
					break;
				}
			}
			throw Mismatch(v, "a number");
		}

		internal static float ToFloat(object v) {
			if (v is float) {
				return (float)v;
			}
			return (float)ToDouble(v);
		}

		internal static bool ToBool(object v) {
			switch (v) {
				case null: return false;
				case bool bo: return bo;
				case string str: {
					bool b;
					if (bool.TryParse(str, out b)) {
						return b;
					}
					double d;
					if (double.TryParse(str, NumberStyles.Float, CultureInfo.InvariantCulture, out d)) {
						return d != 0;
					}
					break;
				}
				default:
					if (IsNumber(v)) {
						return ToDouble(v) != 0;
					}
					break;
			}
			throw Mismatch(v, "a bool");
		}

		internal static string ToUtfString(object v) {
			switch (v) {
				case null: return null;
				case string str: return str;
				case bool bo: return bo ? "true" : "false";
				case float f: return f.ToString("R", CultureInfo.InvariantCulture);
				case double d: return d.ToString("R", CultureInfo.InvariantCulture);
				default:
					if (IsNumber(v)) {
						return ((IFormattable)v).ToString(null, CultureInfo.InvariantCulture);
					}
					break;
			}
			throw Mismatch(v, "a string");
		}

		internal static ISFSObject ToSFSObject(object v) {
			if (v == null || v is ISFSObject) {
				return (ISFSObject)v;
			}
			throw Mismatch(v, "an SFSObject");
		}

		internal static ISFSArray ToSFSArray(object v) {
			if (v == null || v is ISFSArray) {
				return (ISFSArray)v;
			}
			if (v is Array) {
				return SFSArray.FromArray((Array)v);
			}
			throw Mismatch(v, "an SFSArray");
		}

		/// <summary>A stored array of T comes back as it is; any other array or an SFSArray is converted element by element.</summary>
		internal static T[] ToArray<T>(object v, Func<object, T> convert) {
			if (v == null) {
				return null;
			}
			if (v is T[]) {
				return (T[])v;
			}
			if (v is ISFSArray) {
				ISFSArray a = (ISFSArray)v;
				T[] res = new T[a.Size()];
				for (int i = 0; i < res.Length; i++) {
					res[i] = convert(a.GetElementAt(i));
				}
				return res;
			}
			if (v is Array) {
				Array a = (Array)v;
				T[] res = new T[a.Length];
				for (int i = 0; i < res.Length; i++) {
					res[i] = convert(a.GetValue(i));
				}
				return res;
			}
			throw Mismatch(v, "an array of " + typeof(T).Name);
		}

		internal static bool IsNumber(object v) {
			return v is int || v is long || v is short || v is byte || v is sbyte || v is ushort || v is uint
				|| v is ulong || v is float || v is double || v is decimal;
		}

		/// <summary>The data type a plain value is stored as.</summary>
		internal static SFSDataType TypeOf(object v) {
			switch (v) {
				case null: return SFSDataType.NULL;
				case bool _: return SFSDataType.BOOL;
				case byte _: return SFSDataType.BYTE;
				case short _: return SFSDataType.SHORT;
				case int _: return SFSDataType.INT;
				case long _: return SFSDataType.LONG;
				case float _: return SFSDataType.FLOAT;
				case double _: return SFSDataType.DOUBLE;
				case string _: return SFSDataType.UTF_STRING;
				case bool[] _: return SFSDataType.BOOL_ARRAY;
				case byte[] _: return SFSDataType.BYTE_ARRAY;
				case short[] _: return SFSDataType.SHORT_ARRAY;
				case int[] _: return SFSDataType.INT_ARRAY;
				case long[] _: return SFSDataType.LONG_ARRAY;
				case float[] _: return SFSDataType.FLOAT_ARRAY;
				case double[] _: return SFSDataType.DOUBLE_ARRAY;
				case string[] _: return SFSDataType.UTF_STRING_ARRAY;
				case ISFSArray _: return SFSDataType.SFS_ARRAY;
				case ISFSObject _: return SFSDataType.SFS_OBJECT;
			}
			throw new ArgumentException("SFSObject cannot hold a " + v.GetType().Name);
		}

		/// <summary>A deep copy: nested objects, arrays and typed arrays are copied too.</summary>
		internal static object DeepCopy(object v) {
			if (v is ISFSObject) {
				ISFSObject src = (ISFSObject)v;
				SFSObject res = new SFSObject();
				foreach (string key in src.GetKeys()) {
					SFSDataWrapper w = src.GetData(key);
					res.Put(key, new SFSDataWrapper(w.Type, DeepCopy(w.Data)));
				}
				return res;
			}
			if (v is ISFSArray) {
				ISFSArray src = (ISFSArray)v;
				SFSArray res = new SFSArray();
				for (int i = 0; i < src.Size(); i++) {
					SFSDataWrapper w = src.GetWrappedElementAt(i);
					res.Add(new SFSDataWrapper(w.Type, DeepCopy(w.Data)));
				}
				return res;
			}
			if (v is Array) {
				return ((Array)v).Clone();
			}
			return v;
		}

		private static InvalidCastException Mismatch(object v, string wanted) {
			return new InvalidCastException("SFS value " + (v is string ? "\"" + v + "\"" : v.ToString()) + " (" + v.GetType().Name + ") cannot be read as " + wanted);
		}
	}
}
