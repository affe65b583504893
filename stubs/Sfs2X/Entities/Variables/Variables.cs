// Stands in for the SmartFox 2X user and room variables: a named value with its type and typed getters.
using System;
using System.Collections.Generic;
using Sfs2X.Entities.Data;

namespace Sfs2X.Entities.Variables {
	public enum VariableType {
		NULL,
		BOOL,
		INT,
		DOUBLE,
		STRING,
		OBJECT,
		ARRAY
	}

	/// <summary>
	/// A named value. The typed getters read leniently: any number converts to int or double, and a
	/// null value gives the type's default.
	/// </summary>
	public interface Variable {
		string Name { get; }
		VariableType Type { get; }
		object Value { get; }
		bool GetBoolValue();
		int GetIntValue();
		double GetDoubleValue();
		string GetStringValue();
		ISFSObject GetSFSObjectValue();
		ISFSArray GetSFSArrayValue();
		bool IsNull();
	}

	public interface UserVariable : Variable {
		bool IsPrivate { get; set; }
	}

	public interface RoomVariable : Variable {
		bool IsPrivate { get; set; }
		bool IsPersistent { get; set; }
	}

	public abstract class BaseVariable : Variable {
		private readonly string name;
		private readonly VariableType type;
		private readonly object value;

		/// <param name="value">
		/// null, a bool, a number (int, short and byte are INT; long, float and double are DOUBLE and
		/// are kept as given), a string, an ISFSObject, an ISFSArray or a plain array (held as an SFSArray).
		/// </param>
		protected BaseVariable(string name, object value) {
			if (name == null) {
				throw new ArgumentNullException("name");
			}
			this.name = name;
			if (value is Array && !(value is ISFSArray)) {
				value = SFSConvert.ToSFSArray(value);
			}
			this.value = value;
			this.type = TypeOf(value);
		}

		private static VariableType TypeOf(object v) {
			switch (v) {
				case null: return VariableType.NULL;
				case bool _: return VariableType.BOOL;
				case int _: return VariableType.INT;
				case short _: return VariableType.INT;
				case byte _: return VariableType.INT;
				case string _: return VariableType.STRING;
				case ISFSObject _: return VariableType.OBJECT;
				case ISFSArray _: return VariableType.ARRAY;
			}
			if (SFSConvert.IsNumber(v)) {
				return VariableType.DOUBLE;
			}
			throw new ArgumentException("A variable cannot hold a " + v.GetType().Name);
		}

		public string Name {
			get { return name; }
		}

		public VariableType Type {
			get { return type; }
		}

		public object Value {
			get { return value; }
		}

		public bool GetBoolValue() { return SFSConvert.ToBool(value); }
		public int GetIntValue() { return SFSConvert.ToInt(value); }
		public double GetDoubleValue() { return SFSConvert.ToDouble(value); }
		public string GetStringValue() { return SFSConvert.ToUtfString(value); }
		public ISFSObject GetSFSObjectValue() { return SFSConvert.ToSFSObject(value); }
		public ISFSArray GetSFSArrayValue() { return SFSConvert.ToSFSArray(value); }

		public bool IsNull() {
			return type == VariableType.NULL;
		}

		public override string ToString() {
			return "[" + GetType().Name + " " + name + " " + type + ": " + value + "]";
		}
	}

	public class SFSUserVariable : BaseVariable, UserVariable {
		public SFSUserVariable(string name, object value) : base(name, value) {
		}

		public bool IsPrivate { get; set; }
	}

	public class SFSRoomVariable : BaseVariable, RoomVariable {
		public SFSRoomVariable(string name, object value) : base(name, value) {
		}

		public bool IsPrivate { get; set; }
		public bool IsPersistent { get; set; }
	}

	/// <summary>The variables of a user or a room, by name in the order they were first set.</summary>
	internal class VariableSet<T> where T : class, Variable {
		private readonly OrderedDictionary<string, T> variables = new OrderedDictionary<string, T>();

		public T Get(string name) {
			T v;
			return variables.TryGetValue(name, out v) ? v : null;
		}

		public bool Contains(string name) {
			return variables.ContainsKey(name);
		}

		public List<T> All() {
			return new List<T>(variables.Values);
		}

		/// <summary>A variable with a null value removes the one of its name.</summary>
		public void Set(T variable) {
			if (variable == null) {
				throw new ArgumentNullException("variable");
			}
			if (variable.IsNull()) {
				variables.Remove(variable.Name);
			} else {
				variables[variable.Name] = variable;
			}
		}
	}
}
