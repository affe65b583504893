// Stands in for the SmartFox 2X User interface and SFSUser: a logged-in user with its user variables.
using System.Collections.Generic;
using Sfs2X.Entities.Variables;

namespace Sfs2X.Entities {
	public interface User {
		int Id { get; }
		string Name { get; }
		/// <summary>True for the client's own user (SmartFox.MySelf).</summary>
		bool IsItMe { get; }
		/// <summary>The variable by name, or null.</summary>
		UserVariable GetVariable(string name);
		bool ContainsVariable(string name);
		List<UserVariable> GetVariables();
	}

	public class SFSUser : User {
		private readonly int id;
		private readonly string name;
		private readonly bool isItMe;
		private readonly VariableSet<UserVariable> variables = new VariableSet<UserVariable>();

		public SFSUser(int id, string name, bool isItMe) {
			this.id = id;
			this.name = name;
			this.isItMe = isItMe;
		}

		public SFSUser(int id, string name) : this(id, name, false) {
		}

		public int Id {
			get { return id; }
		}

		public string Name {
			get { return name; }
		}

		public bool IsItMe {
			get { return isItMe; }
		}

		public UserVariable GetVariable(string name) {
			return variables.Get(name);
		}

		public bool ContainsVariable(string name) {
			return variables.Contains(name);
		}

		public List<UserVariable> GetVariables() {
			return variables.All();
		}

		/// <summary>Sets or replaces a variable; a variable with a null value removes it.</summary>
		public void SetVariable(UserVariable variable) {
			variables.Set(variable);
		}

		public override string ToString() {
			return "[User: " + name + ", Id: " + id + "]";
		}
	}
}
