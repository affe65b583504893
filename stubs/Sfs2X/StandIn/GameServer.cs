// Stands in for the game's SmartFox server: an in-process server that answers from a folder of JSON files and records requests.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Sfs2X.Core;
using Sfs2X.Entities;
using Sfs2X.Entities.Data;
using Sfs2X.Entities.Variables;
using Sfs2X.Requests;
using Sfs2X.Util;

namespace Sfs2X.StandIn {
	/// <summary>
	/// The game-server stand-in. It applies no game rule: each answer is a file of the folder, read
	/// when the request arrives (UTF-8 JSON objects; comments and trailing commas allowed).
	/// <list type="bullet">
	/// <item><c>login.json</c>: the answer to a LoginRequest (LOGIN, "data" = that object). MySelf is
	/// named by the string under <see cref="NewLoginNameKey"/> in that object when present, else by
	/// the request's userName. If <c>user_variables.json</c> exists its keys and values become
	/// MySelf's user variables, typed by their JSON values.</item>
	/// <item><c>login_error.json</c> (when there is no login.json): LOGIN_ERROR with its "errorCode"
	/// (a short) and its "errorMessage"; without "errorMessage", the SFSErrorCodes template of the
	/// code filled from its "errorParams" array.</item>
	/// <item><c>&lt;cmd&gt;.json</c>: the params of the EXTENSION_RESPONSE to an ExtensionRequest,
	/// with the same cmd, sent to the requesting client. When the file holds an array of objects,
	/// the requests with that cmd get its objects in turn (the n-th request the n-th object, from
	/// the first again after the last). The file's keys are laid over a copy of the request's
	/// params: a key that the file leaves out comes back with the request's value (its request_id,
	/// the building, land, product or item acted on), and a key whose value in the file is null
	/// is left out (an answer keyed by ids, such as a land or an elite type). In an object of the
	/// answer (a queue), a key whose value in the file is null takes the request's value.</item>
	/// </list>
	/// A request with no file gets no answer. Every request is recorded in <see cref="Requests"/>.
	/// The server registers itself as "host:port" (host not case sensitive) for SmartFox.Connect
	/// until <see cref="Stop"/>.
	/// </summary>
	public class GameServer : IDisposable {
		/// <summary>One request the server received.</summary>
		public class ReceivedRequest {
			/// <summary>"login" for a LoginRequest, else the extension command.</summary>
			public string Command { get; internal set; }
			/// <summary>A copy of the request's params, taken when it arrived (an empty object when it had none).</summary>
			public ISFSObject Params { get; internal set; }
			/// <summary>The login's userName, else the sender's user name (null before login).</summary>
			public string UserName { get; internal set; }
			/// <summary>The login's password; null for an extension request.</summary>
			public string Password { get; internal set; }
			/// <summary>The login's zone; null for an extension request.</summary>
			public string ZoneName { get; internal set; }
			/// <summary>The name of the room an extension request was sent to, else null.</summary>
			public string RoomName { get; internal set; }

			public override string ToString() {
				return Command + " " + (Params == null ? "{}" : Params.ToJson());
			}
		}

		private class RoomState {
			public int Id;
			public string Name;
			public SFSObject Variables = new SFSObject();
		}

		private static readonly Dictionary<string, GameServer> running = new Dictionary<string, GameServer>();

		private readonly object sync = new object();
		private readonly string folder;
		private readonly string host;
		private readonly int port;
		private readonly string key;
		private readonly List<SmartFox> clients = new List<SmartFox>();
		private readonly List<ReceivedRequest> requests = new List<ReceivedRequest>();
		private readonly Dictionary<string, RoomState> rooms = new Dictionary<string, RoomState>();
		private bool stopped;
		private int nextUserId = 1;
		private int nextRoomId = 1;

		/// <summary>
		/// Starts a server answering from folder (which must exist) and registers it as host:port.
		/// Throws InvalidOperationException when a running server already has that address.
		/// </summary>
		public GameServer(string folder, string host, int port) {
			if (folder == null) {
				throw new ArgumentNullException("folder");
			}
			if (host == null) {
				throw new ArgumentNullException("host");
			}
			if (!Directory.Exists(folder)) {
				throw new DirectoryNotFoundException("GameServer folder not found: " + folder);
			}
			this.folder = Path.GetFullPath(folder);
			this.host = host;
			this.port = port;
			this.key = KeyOf(host, port);
			NewLoginNameKey = "$FS_NEW_LOGIN_NAME";
			lock (running) {
				if (running.ContainsKey(key)) {
					throw new InvalidOperationException("A GameServer is already running at " + host + ":" + port);
				}
				running[key] = this;
			}
		}

		public string Folder {
			get { return folder; }
		}

		public string Host {
			get { return host; }
		}

		public int Port {
			get { return port; }
		}

		/// <summary>Called with each request as it arrives, before its answer file is read (the host prints it).</summary>
		public Action<ReceivedRequest> Received;

		/// <summary>The login answer's key whose string, when present, names MySelf instead of the request's userName.</summary>
		public string NewLoginNameKey { get; set; }

		/// <summary>Every request received, in order (a snapshot).</summary>
		public List<ReceivedRequest> Requests {
			get {
				lock (sync) {
					return new List<ReceivedRequest>(requests);
				}
			}
		}

		/// <summary>The requests received with this command ("login" for logins), in order.</summary>
		public List<ReceivedRequest> RequestsOf(string command) {
			lock (sync) {
				return requests.FindAll(r => r.Command == command);
			}
		}

		/// <summary>The last request received with this command, or null.</summary>
		public ReceivedRequest LastRequest(string command) {
			lock (sync) {
				return requests.FindLast(r => r.Command == command);
			}
		}

		public void ClearRequests() {
			lock (sync) {
				requests.Clear();
			}
		}

		/// <summary>The number of clients connected now.</summary>
		public int ClientCount {
			get {
				lock (sync) {
					return clients.Count;
				}
			}
		}

		/// <summary>The running server registered at host:port, or null.</summary>
		public static GameServer Find(string host, int port) {
			if (host == null) {
				return null;
			}
			lock (running) {
				GameServer s;
				return running.TryGetValue(KeyOf(host, port), out s) ? s : null;
			}
		}

		private static string KeyOf(string host, int port) {
			return host.Trim().ToLowerInvariant() + ":" + port;
		}

		/// <summary>Sends EXTENSION_RESPONSE with cmd and a copy of parameters to every connected client.</summary>
		public void Push(string cmd, ISFSObject parameters) {
			foreach (SmartFox c in Clients()) {
				c.Raise(SFSEvent.EXTENSION_RESPONSE, "cmd", cmd, "params", Copy(parameters), "room", null);
			}
		}

		/// <summary>
		/// Sets a user variable on the user of every logged-in client (null removes it) and queues
		/// USER_VARIABLES_UPDATE with changedVars = [name]. The value is typed as SFSUserVariable does.
		/// </summary>
		public void SetUserVariable(string name, object value) {
			SFSObject vars = new SFSObject();
			vars.Put(name, Wrap(value));
			SetUserVariables(vars);
		}

		/// <summary>Sets each key of variables as a user variable, in one USER_VARIABLES_UPDATE a client.</summary>
		public void SetUserVariables(ISFSObject variables) {
			foreach (SmartFox c in Clients()) {
				SFSUser me = c.Me;
				if (me == null) {
					continue;
				}
				List<string> changed = new List<string>();
				foreach (string name in variables.GetKeys()) {
					me.SetVariable(new SFSUserVariable(name, SFSConvert.DeepCopy(variables.GetData(name).Data)));
					changed.Add(name);
				}
				c.Raise(SFSEvent.USER_VARIABLES_UPDATE, "user", me, "changedVars", changed);
			}
		}

		/// <summary>
		/// Joins every logged-in client to the room (created on first use, with these variables
		/// added to its own) and queues ROOM_JOIN; the room becomes the client's LastJoinedRoom.
		/// </summary>
		public void JoinRoom(string roomName, ISFSObject variables = null) {
			RoomState state;
			lock (sync) {
				if (!rooms.TryGetValue(roomName, out state)) {
					state = new RoomState();
					state.Id = nextRoomId++;
					state.Name = roomName;
					rooms[roomName] = state;
				}
				if (variables != null) {
					foreach (string name in variables.GetKeys()) {
						state.Variables.Put(name, variables.GetData(name));
					}
				}
			}
			foreach (SmartFox c in Clients()) {
				if (c.Me == null) {
					continue;
				}
				SFSRoom room = new SFSRoom(state.Id, state.Name);
				room.IsJoined = true;
				lock (sync) {
					foreach (string name in state.Variables.GetKeys()) {
						room.SetVariable(new SFSRoomVariable(name, SFSConvert.DeepCopy(state.Variables.GetData(name).Data)));
					}
				}
				c.RoomJoined(room);
				c.Raise(SFSEvent.ROOM_JOIN, "room", room);
			}
		}

		/// <summary>Sets a room variable (null removes it) and queues ROOM_VARIABLES_UPDATE to each client in the room.</summary>
		public void SetRoomVariable(string roomName, string name, object value) {
			lock (sync) {
				RoomState state;
				if (rooms.TryGetValue(roomName, out state)) {
					state.Variables.Put(name, Wrap(value));
				}
			}
			foreach (SmartFox c in Clients()) {
				SFSRoom room = c.GetRoomByName(roomName) as SFSRoom;
				if (room == null) {
					continue;
				}
				room.SetVariable(new SFSRoomVariable(name, SFSConvert.DeepCopy(value)));
				c.Raise(SFSEvent.ROOM_VARIABLES_UPDATE, "room", room, "changedVars", new List<string> { name });
			}
		}

		/// <summary>Takes every client's user out of the room and queues USER_EXIT_ROOM.</summary>
		public void LeaveRoom(string roomName) {
			foreach (SmartFox c in Clients()) {
				Room room = c.GetRoomByName(roomName);
				if (room == null) {
					continue;
				}
				((SFSRoom)room).IsJoined = false;
				c.RoomLeft(room);
				c.Raise(SFSEvent.USER_EXIT_ROOM, "user", c.MySelf, "room", room);
			}
		}

		/// <summary>Drops every connected client: each queues CONNECTION_LOST with the reason.</summary>
		public void Disconnect(string reason = "unknown") {
			foreach (SmartFox c in Clients()) {
				c.Drop(reason);
			}
		}

		/// <summary>Unregisters the server and drops its clients. Requests stay readable.</summary>
		public void Stop() {
			lock (running) {
				GameServer s;
				if (running.TryGetValue(key, out s) && s == this) {
					running.Remove(key);
				}
			}
			lock (sync) {
				stopped = true;
			}
			Disconnect();
		}

		public void Dispose() {
			Stop();
		}

		internal bool Attach(SmartFox client) {
			lock (sync) {
				if (stopped) {
					return false;
				}
				if (!clients.Contains(client)) {
					clients.Add(client);
				}
				return true;
			}
		}

		internal void Detach(SmartFox client) {
			lock (sync) {
				clients.Remove(client);
			}
		}

		private List<SmartFox> Clients() {
			lock (sync) {
				return new List<SmartFox>(clients);
			}
		}

		internal void Receive(SmartFox client, IRequest request) {
			if (request is LoginRequest) {
				ReceiveLogin(client, (LoginRequest)request);
			} else if (request is ExtensionRequest) {
				ReceiveExtension(client, (ExtensionRequest)request);
			}
		}

		private void Record(ReceivedRequest r) {
			lock (sync) {
				requests.Add(r);
			}
			if (Received != null) {
				Received(r);
			}
		}

		private void ReceiveLogin(SmartFox client, LoginRequest request) {
			string zone = request.ZoneName ?? (client.Config == null ? null : client.Config.Zone);
			ReceivedRequest r = new ReceivedRequest();
			r.Command = "login";
			r.Params = Copy(request.Parameters);
			r.UserName = request.UserName;
			r.Password = request.Password;
			r.ZoneName = zone;
			Record(r);

			SFSObject data = ReadFile("login.json");
			if (data != null) {
				string name = request.UserName;
				if (NewLoginNameKey != null && data.GetData(NewLoginNameKey) != null && data.GetData(NewLoginNameKey).Data is string) {
					name = data.GetUtfString(NewLoginNameKey);
				}
				int id;
				lock (sync) {
					id = nextUserId++;
				}
				SFSUser user = new SFSUser(id, name, true);
				SFSObject vars = ReadFile("user_variables.json");
				if (vars != null) {
					foreach (string k in vars.GetKeys()) {
						user.SetVariable(new SFSUserVariable(k, vars.GetData(k).Data));
					}
				}
				client.LoggedIn(user, zone);
				client.Raise(SFSEvent.LOGIN, "user", user, "data", data, "zone", zone);
				return;
			}
			SFSObject error = ReadFile("login_error.json");
			if (error != null) {
				short code = error.GetShort("errorCode");
				string message;
				if (error.ContainsKey("errorMessage")) {
					message = error.GetUtfString("errorMessage");
				} else {
					string[] args = error.GetUtfStringArray("errorParams") ?? new string[0];
					message = SFSErrorCodes.GetErrorMessage(code, (object[])args);
				}
				client.Raise(SFSEvent.LOGIN_ERROR, "errorMessage", message, "errorCode", code);
			}
		}

		private void ReceiveExtension(SmartFox client, ExtensionRequest request) {
			ReceivedRequest r = new ReceivedRequest();
			r.Command = request.Command;
			r.Params = Copy(request.Parameters);
			r.UserName = client.MySelf == null ? null : client.MySelf.Name;
			r.RoomName = request.Room == null ? null : request.Room.Name;
			Record(r);

			string cmd = request.Command;
			if (string.IsNullOrEmpty(cmd) || cmd.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 || cmd.IndexOf('\\') >= 0 || cmd.StartsWith(".")) {
				return;
			}
			SFSObject answer = ReadAnswer(cmd + ".json", RequestsOf(cmd).Count - 1, request.Parameters);
			if (answer != null) {
				client.Raise(SFSEvent.EXTENSION_RESPONSE, "cmd", cmd, "params", answer, "room", null);
			}
		}

		/// <summary>
		/// The file's object, or the turn-th object (modulo its length) of the file's array, laid over a
		/// copy of the request's params (a null in the file takes the request's key out); null when
		/// there is no file.
		/// </summary>
		private SFSObject ReadAnswer(string fileName, int turn, ISFSObject request) {
			string path = Path.Combine(folder, fileName);
			SFSObject file;
			if (!File.Exists(path) || File.ReadAllText(path, Encoding.UTF8).TrimStart().StartsWith("{")) {
				file = ReadFile(fileName);
			} else {
				ISFSArray answers = SFSArray.NewFromJsonData(File.ReadAllText(path, Encoding.UTF8));
				file = answers.Size() == 0 ? null : (SFSObject)answers.GetSFSObject(turn % answers.Size());
			}
			if (file == null) {
				return null;
			}
			SFSObject answer = Copy(request);
			foreach (string k in file.GetKeys()) {
				if (file.GetData(k).Type == SFSDataType.NULL) {
					answer.RemoveElement(k);
				} else {
					answer.Put(k, file.GetData(k));
				}
				SFSObject inner = file.GetData(k).Data as SFSObject;
				// In an object of the answer (a queue), a null takes the request's value of that key.
				foreach (string n in inner == null ? new string[0] : inner.GetKeys()) {
					if (inner.GetData(n).Type == SFSDataType.NULL && request != null && request.ContainsKey(n)) {
						inner.Put(n, request.GetData(n));
					}
				}
			}
			return answer;
		}

		/// <summary>The file's object, or null when the file does not exist. Bad JSON throws, naming the file.</summary>
		private SFSObject ReadFile(string fileName) {
			string path = Path.Combine(folder, fileName);
			if (!File.Exists(path)) {
				return null;
			}
			string text = File.ReadAllText(path, Encoding.UTF8);
			try {
				return (SFSObject)SFSObject.NewFromJsonData(text);
			} catch (Exception ex) {
				throw new InvalidDataException("GameServer: " + path + " is not a JSON object: " + ex.Message, ex);
			}
		}

		private static SFSObject Copy(ISFSObject o) {
			return o == null ? new SFSObject() : (SFSObject)SFSConvert.DeepCopy(o);
		}

		private static SFSDataWrapper Wrap(object value) {
			if (value is Array && !(value is ISFSArray)) {
				value = SFSConvert.ToSFSArray(value);
			}
			return new SFSDataWrapper(SFSConvert.TypeOf(value), value);
		}
	}
}
