// Part of the Unity engine stand-in: sends a message (Awake, Update, ...) to a script by name, at any access level.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	internal static class Messages {
		const BindingFlags Declared = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
		static readonly Dictionary<(Type, string, bool), MethodInfo> cache = new Dictionary<(Type, string, bool), MethodInfo>();

		// The most derived method of that name with no parameters (or, when allowOneArg, one parameter).
		internal static MethodInfo Find(Type type, string name, bool allowOneArg) {
			lock (cache) {
				if (cache.TryGetValue((type, name, allowOneArg), out MethodInfo found)) return found;
				for (Type t = type; found == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType) {
					foreach (MethodInfo m in t.GetMethods(Declared)) {
						if (m.Name != name || m.IsGenericMethodDefinition) continue;
						int n = m.GetParameters().Length;
						if (n == 0 || (n == 1 && allowOneArg)) {
							found = m;
							break;
						}
					}
				}
				cache[(type, name, allowOneArg)] = found;
				return found;
			}
		}

		internal static void Send(MonoBehaviour target, string name) {
			Call(target, Find(target.GetType(), name, false), null);
		}

		// For OnApplicationPause(bool): a method without the parameter is called too.
		internal static void Send(MonoBehaviour target, string name, object arg) {
			MethodInfo m = Find(target.GetType(), name, true);
			if (m != null) Call(target, m, m.GetParameters().Length == 1 ? new[] { arg } : null);
		}

		// An exception from the script is logged and the frame goes on.
		internal static void Call(object target, MethodInfo m, object[] args) {
			if (m == null) return;
			try {
				m.Invoke(target, args);
			} catch (TargetInvocationException e) {
				Debug.LogException(e.InnerException ?? e);
			} catch (Exception e) {
				Debug.LogException(e);
			}
		}
	}
}
