// Part of the Unity engine stand-in: Instantiate's deep copy of a GameObject hierarchy.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using UnityEngine.Events;

namespace UnityEngine {
	/// <summary>
	/// Copies a hierarchy as the engine does: each component is created anew (its constructor and field
	/// initializers run), then gets the values of the original's fields of a kind the engine serializes,
	/// at any access level, base classes included: numbers, strings, enums, structs, engine objects,
	/// arrays and List&lt;T&gt; (new containers), UnityEvents and [Serializable] classes (copied).
	/// An engine object inside the copied hierarchy is replaced by its counterpart in the copy.
	/// Fields of other kinds (Dictionary, delegates, [NonSerialized], an interface field that holds no
	/// engine object, ...) keep the new object's own value.
	/// </summary>
	internal static class Cloner {
		const BindingFlags Declared = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
		static readonly Dictionary<Type, FieldInfo[]> fieldCache = new Dictionary<Type, FieldInfo[]>();

		internal static Object Clone(Object original, Transform parent) {
			GameObject source = original as GameObject ?? (original as Component)?.go;
			if (source == null) {
				Object copy = original.ShallowCopy();
				copy.destroyPending = false;
				copy.name = original.name + "(Clone)";
				return copy;
			}
			var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
			GameObject root = CopyTree(source, map);
			root.name = source.name + "(Clone)";
			foreach (KeyValuePair<object, object> pair in map)
				if (pair.Key is Component c && !(c is Transform)) CopyFields(c, pair.Value, map, 0);
			if (parent != null) root.transform.Attach(parent);
			else root.transform.localPositionValue = source.transform.position;
			if (parent == null || !parent.go.asset) PlayerLoop.AddToScene(root);
			return (Object)map[original];
		}

		// Builds the copy as an asset (no messages) so that every field is set before Awake.
		static GameObject CopyTree(GameObject source, Dictionary<object, object> map) {
			var copy = new GameObject(source.name, true);
			copy.activeSelfValue = source.activeSelfValue;
			copy.layer = source.layer;
			map[source] = copy;
			foreach (Component c in source.components) {
				if (c is Transform t) {
					var ct = copy.transform;
					ct.localPositionValue = t.localPositionValue;
					ct.localScaleValue = t.localScaleValue;
					if (t is RectTransform rt && ct is RectTransform crt) {
						crt.offsetMin = rt.offsetMin;
						crt.offsetMax = rt.offsetMax;
						crt.pivot = rt.pivot;
						crt.rect = rt.rect;
					}
					map[t] = ct;
					continue;
				}
				if (c.destroyed) continue;
				Component cc = copy.AddComponent(c.GetType());
				if (c is Behaviour b) ((Behaviour)cc).enabledValue = b.enabledValue;
				map[c] = cc;
			}
			foreach (Transform child in source.transform.children) {
				if (child.destroyed) continue;
				CopyTree(child.go, map).transform.Attach(copy.transform);
			}
			return copy;
		}

		static void CopyFields(object from, object to, Dictionary<object, object> map, int depth) {
			foreach (FieldInfo f in Fields(from.GetType())) {
				object value = f.GetValue(from);
				// An interface or object field is copied only when it holds an engine object.
				if ((f.FieldType.IsInterface || f.FieldType == typeof(object)) && !(value is Object)) continue;
				f.SetValue(to, CopyValue(value, map, depth));
			}
		}

		static object CopyValue(object value, Dictionary<object, object> map, int depth) {
			switch (value) {
				case null: return null;
				case Object o: return map.TryGetValue(o, out object mapped) ? mapped : o;
				case string _: return value;
				case UnityEventBase e: return e.CloneWith(x => x != null && map.TryGetValue(x, out object m) ? m : x);
				case Array a: {
					Array copy = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
					for (int i = 0; i < a.Length; i++) copy.SetValue(CopyValue(a.GetValue(i), map, depth), i);
					return copy;
				}
			}
			Type t = value.GetType();
			if (t.IsValueType) return value;
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) {
				var list = (IList)Activator.CreateInstance(t);
				foreach (object item in (IList)value) list.Add(CopyValue(item, map, depth));
				return list;
			}
			if (IsSerializableClass(t) && depth < 10) {
				object copy = t.GetConstructor(Type.EmptyTypes) != null ? Activator.CreateInstance(t) : RuntimeHelpers.GetUninitializedObject(t);
				CopyFields(value, copy, map, depth + 1);
				return copy;
			}
			return value;
		}

		// The fields copied: declared below the engine's base classes, of a kind the engine serializes.
		static FieldInfo[] Fields(Type type) {
			lock (fieldCache) {
				if (fieldCache.TryGetValue(type, out FieldInfo[] cached)) return cached;
				var list = new List<FieldInfo>();
				for (Type t = type; t != null && t != typeof(object) && t != typeof(Object) && t != typeof(Component)
						&& t != typeof(Behaviour) && t != typeof(MonoBehaviour) && t != typeof(Transform); t = t.BaseType) {
					foreach (FieldInfo f in t.GetFields(Declared))
						if (!f.IsDefined(typeof(NonSerializedAttribute), false) && IsSerializedKind(f.FieldType)) list.Add(f);
				}
				return fieldCache[type] = list.ToArray();
			}
		}

		static bool IsSerializedKind(Type t) {
			if (typeof(Delegate).IsAssignableFrom(t)) return false;
			if (t.IsValueType || t == typeof(string) || t == typeof(object) || t.IsInterface || t.IsArray) return true;
			if (typeof(Object).IsAssignableFrom(t) || typeof(UnityEventBase).IsAssignableFrom(t)) return true;
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return true;
			return IsSerializableClass(t);
		}

		// A [Serializable] class of the game or a library, not a .NET collection.
		static bool IsSerializableClass(Type t) {
			return t.IsClass && !t.IsAbstract && t.IsDefined(typeof(SerializableAttribute), false)
				&& !typeof(Delegate).IsAssignableFrom(t) && !(t.Namespace ?? "").StartsWith("System");
		}
	}
}
