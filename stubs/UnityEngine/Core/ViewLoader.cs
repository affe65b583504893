// Part of the Unity engine stand-in: builds a view (the JSON form of a prefab) into a GameObject asset.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Text.Json;
using System.Text.RegularExpressions;
using UnityEngine.Events;

namespace UnityEngine {
	/// <summary>
	/// { "name", "active", "components": { "TypeName": { member: value } }, "children": [ ... ] }.
	/// Members are set once the whole hierarchy is built, so that paths resolve. See README.md, "View format".
	/// </summary>
	internal static class ViewLoader {
		const BindingFlags Declared = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
		static readonly Dictionary<string, Type> typeCache = new Dictionary<string, Type>();
		static readonly Regex callPattern = new Regex(@"^\s*([\w.]+)\.(\w+)\s*(?:\((.*)\))?\s*$");

		sealed class View {
			public string path;
			public GameObject root;
			public readonly List<(object target, JsonElement members, GameObject holder)> pending = new List<(object, JsonElement, GameObject)>();

			// "" is the root; otherwise a path of child names from the root.
			public GameObject Find(string path) {
				if (path == "") return root;
				return root.transform.Find(path)?.go;
			}
		}

		internal static GameObject Load(string json, string path) {
			var options = new JsonDocumentOptions { CommentHandling = JsonCommentHandling.Skip, AllowTrailingCommas = true };
			using (JsonDocument doc = JsonDocument.Parse(json, options)) {
				int slash = path.LastIndexOf('/');
				return Build(doc.RootElement, path, path.Substring(slash + 1));
			}
		}

		static GameObject Build(JsonElement element, string path, string defaultName) {
			var view = new View { path = path };
			view.root = BuildObject(element, null, view, defaultName);
			foreach ((object target, JsonElement members, GameObject holder) in view.pending) SetMembers(target, members, view, holder);
			return view.root;
		}

		static GameObject BuildObject(JsonElement element, GameObject parent, View view, string defaultName) {
			string name = element.TryGetProperty("name", out JsonElement n) && n.ValueKind == JsonValueKind.String ? n.GetString() : defaultName;
			var go = new GameObject(name, true);
			if (element.TryGetProperty("active", out JsonElement active) && active.ValueKind == JsonValueKind.False) go.activeSelfValue = false;
			if (parent != null) go.transform.Attach(parent.transform);
			if (element.TryGetProperty("components", out JsonElement components)) {
				foreach (JsonProperty p in components.EnumerateObject()) {
					Type type = FindType(p.Name);
					if (type == null || type.IsAbstract) {
						Debug.LogError("View " + view.path + ": no component type " + p.Name);
						continue;
					}
					Component c = typeof(Transform).IsAssignableFrom(type) ? go.transform : go.AddComponent(type);
					if (p.Value.ValueKind == JsonValueKind.Object) view.pending.Add((c, p.Value, go));
				}
			}
			if (element.TryGetProperty("children", out JsonElement children))
				foreach (JsonElement child in children.EnumerateArray()) BuildObject(child, go, view, "GameObject");
			return go;
		}

		// A component type by simple (or full) name, from any loaded assembly; the game's own first.
		internal static Type FindType(string name) {
			lock (typeCache) {
				if (typeCache.TryGetValue(name, out Type found)) return found;
				found = Search(name);
				if (found == null) {
					LoadReferencedAssemblies();
					found = Search(name);
				}
				return typeCache[name] = found;
			}
		}

		static Type Search(string name) {
			Type best = null;
			foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies()) {
				if (IsFramework(a.GetName())) continue;
				Type[] types;
				try {
					types = a.GetTypes();
				} catch (ReflectionTypeLoadException e) {
					types = e.Types;
				}
				foreach (Type t in types) {
					if (t == null || !typeof(Component).IsAssignableFrom(t) || (t.Name != name && t.FullName != name)) continue;
					if (best == null || t.FullName == name || (a.GetName().Name == "Game" && best.FullName != name)) best = t;
				}
			}
			return best;
		}

		static bool IsFramework(AssemblyName n) {
			return n.Name.StartsWith("System") || n.Name.StartsWith("Microsoft") || n.Name == "netstandard" || n.Name == "mscorlib";
		}

		static void LoadReferencedAssemblies() {
			var seen = new HashSet<string>();
			foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies()) seen.Add(a.GetName().Name);
			var queue = new Queue<Assembly>(AppDomain.CurrentDomain.GetAssemblies());
			while (queue.Count > 0) {
				foreach (AssemblyName r in queue.Dequeue().GetReferencedAssemblies()) {
					if (IsFramework(r) || !seen.Add(r.Name)) continue;
					try {
						queue.Enqueue(Assembly.Load(r));
					} catch (Exception) {
						// Not present beside the application: nothing to find there.
					}
				}
			}
		}

		static void SetMembers(object target, JsonElement members, View view, GameObject holder) {
			if (members.ValueKind != JsonValueKind.Object) return;
			foreach (JsonProperty p in members.EnumerateObject()) {
				MemberInfo member = FindMember(target.GetType(), p.Name);
				if (member == null) {
					Debug.LogError("View " + view.path + ": " + target.GetType().Name + " has no member " + p.Name);
					continue;
				}
				Type type = member is FieldInfo f ? f.FieldType : ((PropertyInfo)member).PropertyType;
				if (typeof(UnityEventBase).IsAssignableFrom(type)) {
					var ev = (UnityEventBase)GetValue(member, target);
					if (ev == null) {
						ev = (UnityEventBase)Activator.CreateInstance(type, true);
						SetValue(member, target, ev);
					}
					if (p.Value.ValueKind == JsonValueKind.String) AddCall(ev, p.Value.GetString(), view, holder);
					else foreach (JsonElement call in p.Value.EnumerateArray()) AddCall(ev, call.GetString(), view, holder);
					continue;
				}
				SetValue(member, target, Convert(p.Value, type, view, holder));
			}
		}

		// A field (any access level) or a property with a setter (any access level), base classes included.
		static MemberInfo FindMember(Type type, string name) {
			// Unity's serializer fills only public fields and fields marked SerializeField. This
			// lookup also fills private fields without that attribute and properties that have a
			// setter.
			for (Type t = type; t != null; t = t.BaseType) {
				FieldInfo f = t.GetField(name, Declared);
				if (f != null) return f;
				PropertyInfo p = t.GetProperty(name, Declared);
				if (p != null && (p.GetSetMethod(true) != null || typeof(UnityEventBase).IsAssignableFrom(p.PropertyType))) return p;
			}
			return null;
		}

		static object GetValue(MemberInfo m, object target) {
			return m is FieldInfo f ? f.GetValue(target) : ((PropertyInfo)m).GetValue(target);
		}

		static void SetValue(MemberInfo m, object target, object value) {
			if (m is FieldInfo f) f.SetValue(target, value);
			else ((PropertyInfo)m).GetSetMethod(true)?.Invoke(target, new[] { value });
		}

		static bool IsReference(Type t) {
			return t == typeof(GameObject) || typeof(Component).IsAssignableFrom(t) || t.IsInterface;
		}

		static object Convert(JsonElement v, Type t, View view, GameObject holder) {
			if (v.ValueKind == JsonValueKind.Null) return t.IsValueType ? Activator.CreateInstance(t) : null;
			if (IsReference(t)) return Reference(v, t, view);
			if (typeof(Object).IsAssignableFrom(t) && v.ValueKind == JsonValueKind.String) {
				string s = v.GetString();
				return Resources.Load(s.StartsWith("res:") ? s.Substring(4) : s, t);
			}
			if (t.IsArray) {
				Type elementType = t.GetElementType();
				var items = new List<JsonElement>(v.EnumerateArray());
				Array array = Array.CreateInstance(elementType, items.Count);
				for (int i = 0; i < items.Count; i++) array.SetValue(Convert(items[i], elementType, view, holder), i);
				return array;
			}
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) {
				Type elementType = t.GetGenericArguments()[0];
				var list = (IList)Activator.CreateInstance(t);
				foreach (JsonElement item in v.EnumerateArray()) list.Add(Convert(item, elementType, view, holder));
				return list;
			}
			if (t.IsEnum) return v.ValueKind == JsonValueKind.String ? Enum.Parse(t, v.GetString(), true) : Enum.ToObject(t, v.GetInt64());
			if (t == typeof(string)) return v.ValueKind == JsonValueKind.String ? v.GetString() : v.GetRawText();
			if (t == typeof(bool)) return v.ValueKind == JsonValueKind.String ? bool.Parse(v.GetString()) : v.GetBoolean();
			if (t.IsPrimitive || t == typeof(decimal)) {
				if (v.ValueKind == JsonValueKind.String) return System.Convert.ChangeType(v.GetString(), t, CultureInfo.InvariantCulture);
				if (v.TryGetInt64(out long whole)) return System.Convert.ChangeType(whole, t, CultureInfo.InvariantCulture);
				return System.Convert.ChangeType(v.GetDouble(), t, CultureInfo.InvariantCulture);
			}
			if (t == typeof(object)) {
				switch (v.ValueKind) {
					case JsonValueKind.String: return v.GetString();
					case JsonValueKind.Number: return v.GetDouble();
					case JsonValueKind.True: return true;
					case JsonValueKind.False: return false;
				}
			}
			// A struct (Vector2, Color, ...) or a plain class given as { member: value }; as Unity's
			// serializer does, a class without a parameterless constructor is made without calling one.
			if (v.ValueKind == JsonValueKind.Object && !t.IsAbstract && t != typeof(object)) {
				object o = t.IsValueType || t.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null ? Activator.CreateInstance(t, true) : System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(t);
				SetMembers(o, v, view, holder);
				return o;
			}
			Debug.LogError("View " + view.path + ": cannot make a " + t.Name + " from " + v.GetRawText());
			return t.IsValueType ? Activator.CreateInstance(t) : null;
		}

		// A path in the view, "res:<path>" for another resource, or an inline template view.
		static object Reference(JsonElement v, Type t, View view) {
			if (v.ValueKind == JsonValueKind.Object) return Pick(Build(v, view.path + " (template)", "Template"), t, view, "template");
			if (v.ValueKind != JsonValueKind.String) {
				Debug.LogError("View " + view.path + ": cannot make a " + t.Name + " from " + v.GetRawText());
				return null;
			}
			string s = v.GetString();
			if (s.StartsWith("res:")) {
				Object o = Resources.Load(s.Substring(4), t.IsInterface ? typeof(GameObject) : t);
				return t.IsInterface ? Pick((GameObject)o, t, view, s) : o;
			}
			GameObject go = view.Find(s);
			if (go == null) {
				Debug.LogError("View " + view.path + ": no object at path \"" + s + "\"");
				return null;
			}
			return Pick(go, t, view, s);
		}

		static object Pick(GameObject go, Type t, View view, string where) {
			if (t.IsAssignableFrom(typeof(GameObject))) return go;
			Component c = go.GetComponent(t);
			if (c == null) Debug.LogError("View " + view.path + ": " + where + " has no " + t.Name);
			return c;
		}

		// "Type.method" or "Type.method(arg)", on the nearest object up from the holder that has a Type.
		static void AddCall(UnityEventBase ev, string call, View view, GameObject holder) {
			Match m = callPattern.Match(call ?? "");
			if (!m.Success) {
				Debug.LogError("View " + view.path + ": cannot read the call \"" + call + "\"");
				return;
			}
			string typeName = m.Groups[1].Value, methodName = m.Groups[2].Value, arg = m.Groups[3].Value.Trim();
			bool hasArg = arg != "";
			Type type = FindType(typeName);
			Component target = null;
			for (Transform t = holder.transform; type != null && t != null && target == null; t = t.parentT) target = t.go.GetComponent(type);
			if (target == null) {
				Debug.LogError("View " + view.path + ": no " + typeName + " on " + holder.name + " or above it for " + call);
				return;
			}
			MethodInfo method = null;
			for (Type t = target.GetType(); t != null && method == null; t = t.BaseType)
				foreach (MethodInfo mi in t.GetMethods(Declared))
					if (mi.Name == methodName && mi.GetParameters().Length == (hasArg ? 1 : 0)) {
						method = mi;
						break;
					}
			if (method == null) {
				Debug.LogError("View " + view.path + ": " + target.GetType().Name + " has no method " + methodName + " taking " + (hasArg ? "one argument" : "no argument"));
				return;
			}
			object[] args = hasArg ? new[] { Argument(arg, method.GetParameters()[0].ParameterType, view) } : null;
			ev.AddPersistentCall(target, method, args);
		}

		// A path to an object of the view if there is one, else a number if it reads as one, else the text.
		static object Argument(string arg, Type type, View view) {
			bool quoted = arg.Length >= 2 && (arg[0] == '"' || arg[0] == '\'') && arg[arg.Length - 1] == arg[0];
			string text = quoted ? arg.Substring(1, arg.Length - 2) : arg;
			// A quoted empty argument names the view's root, as "" does for a field.
			GameObject go = (quoted && text != "") || type == typeof(string) ? null : view.Find(text);
			if (go != null && (IsReference(type) || type.IsAssignableFrom(typeof(GameObject)))) return Pick(go, type, view, text);
			if (type == typeof(string)) return text;
			if (type.IsEnum) return Enum.Parse(type, text, true);
			if (type == typeof(bool)) return bool.Parse(text);
			if (type.IsPrimitive || type == typeof(decimal)) return System.Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
			if (double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out double number)) return number;
			return text;
		}
	}
}
