// Stands in for the SmartFox 2X Room interface and SFSRoom: a joined room with its room variables.
using System.Collections.Generic;
using Sfs2X.Entities.Variables;

namespace Sfs2X.Entities {
	public interface Room {
		int Id { get; }
		string Name { get; }
		string GroupId { get; }
		bool IsJoined { get; }
		/// <summary>The variable by name, or null.</summary>
		RoomVariable GetVariable(string name);
		bool ContainsVariable(string name);
		List<RoomVariable> GetVariables();
	}

	public class SFSRoom : Room {
		private readonly int id;
		private readonly string name;
		private readonly string groupId;
		private readonly VariableSet<RoomVariable> variables = new VariableSet<RoomVariable>();

		public SFSRoom(int id, string name, string groupId) {
			this.id = id;
			this.name = name;
			this.groupId = groupId;
		}

		public SFSRoom(int id, string name) : this(id, name, "default") {
		}

		public int Id {
			get { return id; }
		}

		public string Name {
			get { return name; }
		}

		public string GroupId {
			get { return groupId; }
		}

		public bool IsJoined { get; set; }

		public RoomVariable GetVariable(string name) {
			return variables.Get(name);
		}

		public bool ContainsVariable(string name) {
			return variables.Contains(name);
		}

		public List<RoomVariable> GetVariables() {
			return variables.All();
		}

		/// <summary>Sets or replaces a variable; a variable with a null value removes it.</summary>
		public void SetVariable(RoomVariable variable) {
			variables.Set(variable);
		}

		public override string ToString() {
			return "[Room: " + name + ", Id: " + id + ", GroupId: " + groupId + "]";
		}
	}
}
