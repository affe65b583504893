// Part of the Unity engine stand-in: the Inspector attributes the game puts on its scripts (they only mark).
using System;

namespace UnityEngine {
	public abstract class PropertyAttribute : Attribute {
	}

	[AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
	public class HeaderAttribute : PropertyAttribute {
		public readonly string header;

		public HeaderAttribute(string header) {
			this.header = header;
		}
	}

	public class HideInInspector : Attribute {
	}

	public class SerializeField : Attribute {
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute {
		public readonly Type requiredComponent;

		public RequireComponent(Type requiredComponent) {
			this.requiredComponent = requiredComponent;
		}
	}
}
