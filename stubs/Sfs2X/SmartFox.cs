// Stands in for the SmartFox 2X client (Sfs2X.SmartFox): connects to the in-process GameServer, sends requests, queues events.
using System;
using System.Collections;
using System.Collections.Generic;
using Sfs2X.Core;
using Sfs2X.Entities;
using Sfs2X.Requests;
using Sfs2X.StandIn;
using Sfs2X.Util;

namespace Sfs2X {
	/// <summary>
	/// The client. It never opens a socket: Connect finds the GameServer registered under
	/// "Host:Port" in this process. The connection state (IsConnected, MySelf, rooms) changes at
	/// once, as the network side of the real client does; the events are queued and dispatched in
	/// ProcessEvents on the caller's thread (ThreadSafeMode, the default). With ThreadSafeMode off an
	/// event is dispatched as soon as it is raised. An exception thrown by a listener is written to
	/// the error console and the other listeners and events go on.
	/// </summary>
	public class SmartFox {
		private readonly object sync = new object();
		private readonly Queue<BaseEvent> queue = new Queue<BaseEvent>();
		private readonly Dictionary<string, EventListenerDelegate> listeners = new Dictionary<string, EventListenerDelegate>();
		private readonly List<Room> joinedRooms = new List<Room>();
		private GameServer server;
		private ConfigData config;
		private bool connected;
		private SFSUser mySelf;
		private Room lastJoinedRoom;

		public SmartFox() {
			ThreadSafeMode = true;
		}

		public bool ThreadSafeMode { get; set; }

		public bool IsConnected {
			get { return connected; }
		}

		/// <summary>Always false: a connection attempt completes within Connect.</summary>
		public bool IsConnecting {
			get { return false; }
		}

		/// <summary>The server host while connected, else null.</summary>
		public string CurrentIp {
			get { return connected ? config.Host : null; }
		}

		public int CurrentPort {
			get { return connected ? config.Port : -1; }
		}

		/// <summary>The zone of the last login, else the ConfigData's zone.</summary>
		public string CurrentZone { get; private set; }

		public ConfigData Config {
			get { return config; }
		}

		/// <summary>The client's own user once logged in; null before login and after the connection ends.</summary>
		public User MySelf {
			get { return mySelf; }
		}

		public Room LastJoinedRoom {
			get { return lastJoinedRoom; }
		}

		public List<Room> JoinedRooms {
			get {
				lock (sync) {
					return new List<Room>(joinedRooms);
				}
			}
		}

		public Room GetRoomByName(string name) {
			lock (sync) {
				return joinedRooms.Find(r => r.Name == name);
			}
		}

		public void AddEventListener(string eventType, EventListenerDelegate listener) {
			lock (sync) {
				EventListenerDelegate current;
				listeners.TryGetValue(eventType, out current);
				listeners[eventType] = current + listener;
			}
		}

		public void RemoveEventListener(string eventType, EventListenerDelegate listener) {
			lock (sync) {
				EventListenerDelegate current;
				if (listeners.TryGetValue(eventType, out current)) {
					current -= listener;
					if (current == null) {
						listeners.Remove(eventType);
					} else {
						listeners[eventType] = current;
					}
				}
			}
		}

		public void RemoveAllEventListeners() {
			lock (sync) {
				listeners.Clear();
			}
		}

		/// <summary>
		/// Connects to the GameServer registered as cfg.Host:cfg.Port and queues CONNECTION with
		/// success true; with no such server, queues CONNECTION with success false. Ignored while connected.
		/// </summary>
		public void Connect(ConfigData cfg) {
			if (cfg == null) {
				throw new ArgumentNullException("cfg");
			}
			if (connected) {
				return;
			}
			config = cfg;
			CurrentZone = cfg.Zone;
			GameServer found = GameServer.Find(cfg.Host, cfg.Port);
			if (found != null && found.Attach(this)) {
				server = found;
				connected = true;
				Raise(SFSEvent.CONNECTION, "success", true);
			} else {
				Raise(SFSEvent.CONNECTION, "success", false, "errorMessage", "No server at " + cfg.Host + ":" + cfg.Port);
			}
		}

		public void Connect(string host, int port) {
			ConfigData cfg = new ConfigData();
			cfg.Host = host;
			cfg.Port = port;
			Connect(cfg);
		}

		/// <summary>
		/// Run as a coroutine: yields one frame, then queues CRYPTO_INIT with success true when
		/// connected (false with an errorMessage otherwise). No encryption takes place.
		/// </summary>
		public IEnumerator InitCrypto() {
			yield return null;
			if (connected) {
				Raise(SFSEvent.CRYPTO_INIT, "success", true);
			} else {
				Raise(SFSEvent.CRYPTO_INIT, "success", false, "errorMessage", "Not connected");
			}
		}

		/// <summary>Hands the request to the server; dropped when not connected.</summary>
		public void Send(IRequest request) {
			if (request == null) {
				throw new ArgumentNullException("request");
			}
			GameServer s = server;
			if (!connected || s == null) {
				return;
			}
			s.Receive(this, request);
		}

		/// <summary>Closes the connection and queues CONNECTION_LOST with reason "manual".</summary>
		public void Disconnect() {
			Drop("manual");
		}

		/// <summary>Dispatches the events queued before this call, in order.</summary>
		public void ProcessEvents() {
			int n;
			lock (sync) {
				n = queue.Count;
			}
			for (int i = 0; i < n; i++) {
				BaseEvent e;
				lock (sync) {
					if (queue.Count == 0) {
						return;
					}
					e = queue.Dequeue();
				}
				Dispatch(e);
			}
		}

		private void Dispatch(BaseEvent e) {
			EventListenerDelegate handlers;
			lock (sync) {
				listeners.TryGetValue(e.Type, out handlers);
			}
			if (handlers == null) {
				return;
			}
			foreach (EventListenerDelegate handler in handlers.GetInvocationList()) {
				try {
					handler(e);
				} catch (Exception ex) {
					Console.Error.WriteLine("[Sfs2X] A listener for " + e.Type + " threw: " + ex);
				}
			}
		}

		/// <summary>Queues an event, or dispatches it at once when ThreadSafeMode is off.</summary>
		internal void Raise(string type, params object[] namesAndValues) {
			Dictionary<string, object> args = new Dictionary<string, object>();
			for (int i = 0; i + 1 < namesAndValues.Length; i += 2) {
				args[(string)namesAndValues[i]] = namesAndValues[i + 1];
			}
			SFSEvent e = new SFSEvent(type, args);
			e.Target = this;
			if (ThreadSafeMode) {
				lock (sync) {
					queue.Enqueue(e);
				}
			} else {
				Dispatch(e);
			}
		}

		/// <summary>Ends the connection (client or server side) and queues CONNECTION_LOST with the reason.</summary>
		internal void Drop(string reason) {
			GameServer s;
			lock (sync) {
				if (!connected) {
					return;
				}
				connected = false;
				s = server;
				server = null;
				mySelf = null;
				lastJoinedRoom = null;
				joinedRooms.Clear();
			}
			if (s != null) {
				s.Detach(this);
			}
			Raise(SFSEvent.CONNECTION_LOST, "reason", reason);
		}

		internal SFSUser Me {
			get { return mySelf; }
		}

		internal void LoggedIn(SFSUser user, string zone) {
			mySelf = user;
			CurrentZone = zone;
		}

		internal void RoomJoined(SFSRoom room) {
			lock (sync) {
				joinedRooms.RemoveAll(r => r.Name == room.Name);
				joinedRooms.Add(room);
				lastJoinedRoom = room;
			}
		}

		internal void RoomLeft(Room room) {
			lock (sync) {
				joinedRooms.Remove(room);
				if (lastJoinedRoom == room) {
					lastJoinedRoom = joinedRooms.Count > 0 ? joinedRooms[joinedRooms.Count - 1] : null;
				}
			}
		}
	}
}
