// Stands in for the SmartFox 2X JSON conversion of SFSObject/SFSArray, written on System.Text.Json.
using System;
using System.Collections;
using System.IO;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;

namespace Sfs2X.Entities.Data {
	internal static class SFSJson {
		private static readonly JsonDocumentOptions readOptions = new JsonDocumentOptions {
			AllowTrailingCommas = true,
			CommentHandling = JsonCommentHandling.Skip
		};

		private static readonly JsonWriterOptions writeOptions = new JsonWriterOptions {
			Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping
		};

		internal static SFSObject ParseObject(string json) {
			if (json == null) {
				throw new ArgumentNullException("json");
			}
			using (JsonDocument doc = JsonDocument.Parse(json, readOptions)) {
				if (doc.RootElement.ValueKind != JsonValueKind.Object) {
					throw new FormatException("JSON text is not an object: " + Shorten(json));
				}
				return ReadObject(doc.RootElement);
			}
		}

		internal static SFSArray ParseArray(string json) {
			if (json == null) {
				throw new ArgumentNullException("json");
			}
			using (JsonDocument doc = JsonDocument.Parse(json, readOptions)) {
				if (doc.RootElement.ValueKind != JsonValueKind.Array) {
					throw new FormatException("JSON text is not an array: " + Shorten(json));
				}
				return ReadArray(doc.RootElement);
			}
		}

		private static string Shorten(string s) {
			return s.Length > 80 ? s.Substring(0, 80) + "..." : s;
		}

		private static SFSObject ReadObject(JsonElement e) {
			SFSObject res = new SFSObject();
			foreach (JsonProperty p in e.EnumerateObject()) {
				res.Put(p.Name, ReadValue(p.Value));
			}
			return res;
		}

		private static SFSArray ReadArray(JsonElement e) {
			SFSArray res = new SFSArray();
			foreach (JsonElement item in e.EnumerateArray()) {
				res.Add(ReadValue(item));
			}
			return res;
		}

		private static SFSDataWrapper ReadValue(JsonElement e) {
			switch (e.ValueKind) {
				case JsonValueKind.Object:
					return new SFSDataWrapper(SFSDataType.SFS_OBJECT, ReadObject(e));
				case JsonValueKind.Array:
					return new SFSDataWrapper(SFSDataType.SFS_ARRAY, ReadArray(e));
				case JsonValueKind.String:
					return new SFSDataWrapper(SFSDataType.UTF_STRING, e.GetString());
				case JsonValueKind.True:
					return new SFSDataWrapper(SFSDataType.BOOL, true);
				case JsonValueKind.False:
					return new SFSDataWrapper(SFSDataType.BOOL, false);
				case JsonValueKind.Number: {
					int i;
					if (e.TryGetInt32(out i)) {
						return new SFSDataWrapper(SFSDataType.INT, i);
					}
					long l;
					if (e.TryGetInt64(out l)) {
						return new SFSDataWrapper(SFSDataType.LONG, l);
					}
					return new SFSDataWrapper(SFSDataType.DOUBLE, e.GetDouble());
				}
				default:
					return new SFSDataWrapper(SFSDataType.NULL, null);
			}
		}

		internal static string Write(object value) {
			using (MemoryStream ms = new MemoryStream()) {
				using (Utf8JsonWriter w = new Utf8JsonWriter(ms, writeOptions)) {
					WriteValue(w, value);
				}
				return Encoding.UTF8.GetString(ms.ToArray());
			}
		}

		private static void WriteValue(Utf8JsonWriter w, object v) {
			switch (v) {
				case null:
					w.WriteNullValue();
					return;
				case ISFSObject o:
					w.WriteStartObject();
					foreach (string key in o.GetKeys()) {
						w.WritePropertyName(key);
						SFSDataWrapper item = o.GetData(key);
						WriteValue(w, item == null ? null : item.Data);
					}
					w.WriteEndObject();
					return;
				case ISFSArray a:
					w.WriteStartArray();
					for (int i = 0; i < a.Size(); i++) {
						WriteValue(w, a.GetElementAt(i));
					}
					w.WriteEndArray();
					return;
				case string s:
					w.WriteStringValue(s);
					return;
				case bool b:
					w.WriteBooleanValue(b);
					return;
				case float f:
					if (float.IsFinite(f)) {
						w.WriteNumberValue(f);
					} else {
						w.WriteStringValue(SFSConvert.ToUtfString(f));
					}
					return;
				case double d:
					if (double.IsFinite(d)) {
						w.WriteNumberValue(d);
					} else {
						w.WriteStringValue(SFSConvert.ToUtfString(d));
					}
					return;
				case decimal m:
					w.WriteNumberValue(m);
					return;
				case ulong ul:
					w.WriteNumberValue(ul);
					return;
				case Array arr:
					w.WriteStartArray();
					foreach (object item in arr) {
						WriteValue(w, item);
					}
					w.WriteEndArray();
					return;
			}
			if (SFSConvert.IsNumber(v)) {
				w.WriteNumberValue(SFSConvert.ToLong(v));
				return;
			}
			w.WriteStringValue(v.ToString());
		}
	}
}
