// Stands in for the SmartFox 2X requests the game sends: LoginRequest and ExtensionRequest.
using Sfs2X.Entities;
using Sfs2X.Entities.Data;

namespace Sfs2X.Requests {
	/// <summary>A request that SmartFox.Send hands to the server.</summary>
	public interface IRequest {
	}

	/// <summary>
	/// This stub's BaseRequest is empty, so a request here does no validation of its own; in the
	/// SmartFox client, Send validates each request first and throws SFSValidationError for an
	/// invalid one.
	/// </summary>
	public abstract class BaseRequest : IRequest {
	}

	public class LoginRequest : BaseRequest {
		private readonly string userName;
		private readonly string password;
		private readonly string zoneName;
		private readonly ISFSObject parameters;

		/// <param name="zoneName">null logs into the zone that the client's ConfigData names.</param>
		public LoginRequest(string userName, string password, string zoneName, ISFSObject parameters) {
			this.userName = userName;
			this.password = password;
			this.zoneName = zoneName;
			this.parameters = parameters;
		}

		public LoginRequest(string userName, string password, string zoneName) : this(userName, password, zoneName, null) {
		}

		public LoginRequest(string userName, string password) : this(userName, password, null, null) {
		}

		public LoginRequest(string userName) : this(userName, null, null, null) {
		}

		public string UserName {
			get { return userName; }
		}

		public string Password {
			get { return password; }
		}

		public string ZoneName {
			get { return zoneName; }
		}

		public ISFSObject Parameters {
			get { return parameters; }
		}
	}

	public class ExtensionRequest : BaseRequest {
		private readonly string extCmd;
		private readonly ISFSObject parameters;
		private readonly Room room;
		private readonly bool useUDP;

		/// <param name="room">null sends to the zone extension.</param>
		public ExtensionRequest(string extCmd, ISFSObject parameters, Room room, bool useUDP) {
			this.extCmd = extCmd;
			this.parameters = parameters;
			this.room = room;
			this.useUDP = useUDP;
		}

		public ExtensionRequest(string extCmd, ISFSObject parameters, Room room) : this(extCmd, parameters, room, false) {
		}

		public ExtensionRequest(string extCmd, ISFSObject parameters) : this(extCmd, parameters, null, false) {
		}

		public string Command {
			get { return extCmd; }
		}

		public ISFSObject Parameters {
			get { return parameters; }
		}

		public Room Room {
			get { return room; }
		}

		public bool UseUDP {
			get { return useUDP; }
		}
	}
}
