/*
 * Keeps a process-wide registry of connection holders keyed by connection id, and a per-thread
 * pointer to the holder that thread last selected. PrepareConnection registers a holder the first
 * time an id is seen and selects it for the calling thread; FinishConnection disposes the holder
 * and unregisters it. Every interface member and the Version property first resolve the calling
 * thread's current holder, then forward to its KBConnectionProvider. A thread must therefore call
 * PrepareConnection or SetCurrentConnection before using them, or an InvalidOperationException is
 * thrown. The static constructor installs a configuration provider that also reads its connection
 * string from the calling thread's holder.
 */
using System;
using System.Collections.Generic;
using System.Data;

using Jalnora.Common;
using Jalnora.Udm.Architecture.Common;
using Jalnora.Udm.Layers.Data.SQL.Resources;

using gxioSQL;

using Vallevan.Data;

namespace Jalnora.Udm.Layers.Data.SQL
{
	public class GxConnectionProvider : IVallevanConnectionProvider, IVallevanHandlerProvider
	{
		/// <summary>
		/// Each thread keeps its own selection, so different threads can work against different
		/// connections through the same provider instance.
		/// </summary>
		[ThreadStatic]
		static Jalnora.Common.WeakReference<KBConnectionHolder> s_CurrentKBConnection;
		/// <summary>
		/// Shared by all threads and guarded by locking on the dictionary itself; the keys are the
		/// Location values of the connection infos.
		/// </summary>
		static readonly Dictionary<string, KBConnectionHolder> m_KBs;

		static GxConnectionProvider()
		{
			m_KBs = new Dictionary<string, KBConnectionHolder>();
			// Installed once, before any holder exists, so gxioSQL's configuration reads the
			// connection string of whichever holder the calling thread has selected.
			gxioSQL.Configuration.ConfigurationProvider = new VelriTixurationProvider();
		}

		#region Connection management

		internal static void PrepareConnection(IKBConnectionInfo connectionInfo)
		{
			PrepareConnection(connectionInfo.Location, connectionInfo.ConnectionStringFull);
		}

		static void PrepareConnection(string connectionId, string connectionString)
		{
			lock (m_KBs)
			{
				// Preparing an id that is already registered keeps the existing holder and ignores
				// the new connection string; only the thread's selection changes.
				if (!m_KBs.ContainsKey(connectionId))
				{
					if (string.IsNullOrEmpty(connectionString))
					{
						throw new ArgumentNullException("connectionString", Messages.InvalidPrepareConnectionNoString);
					}
					m_KBs.Add(connectionId, new KBConnectionHolder(connectionId, connectionString));
				}
			}
			// Runs after the lock is released; GetConnectionHolder takes the same lock again for
			// the lookup.
			SetCurrentConnection(connectionId);
		}

		internal static void FinishConnection(IKBConnectionInfo connectionInfo)
		{
			KBConnectionHolder holder;
			lock (m_KBs)
			{
				// Throws for an id that was never prepared, so Dispose and Remove are reached only
				// for registered ids. Other threads that still point at this holder are not
				// updated here; their CurrentKBConnection getter sees IsAlive false and resets.
				holder = GetConnectionHolder(connectionInfo.Location);
				holder.Dispose();
				m_KBs.Remove(connectionInfo.Location);
			}
		}

		internal static void SetCurrentConnection(IKBConnectionInfo connectionInfo)
		{
			SetCurrentConnection(connectionInfo.Location);
		}

		public static void SetCurrentConnection(string connectionId)
		{
			KBConnectionHolder currentConnection = CurrentKBConnection;
			// Skips the lookup when the thread already points at a live holder with this id.
			if (currentConnection == null || currentConnection.Id != connectionId)
			{
				CurrentKBConnection = GetConnectionHolder(connectionId);
			}
		}

		public static void SetCurrentConnectionData(string key, object data)
		{
			Dictionary<string, object> connectionData = GetCurrentConnectionData();
			// The data bag is shared by every thread that selected the same holder, hence the
			// lock.
			lock (connectionData)
			{
				// Storing null removes the key, so the bag never holds null values, and the getter
				// returns null for both absent and removed keys.
				if (data != null)
					connectionData[key] = data;
				else
					connectionData.Remove(key);
			}
		}

		public static object GetCurrentConnectionData(string key)
		{
			object data;
			Dictionary<string, object> connectionData = GetCurrentConnectionData();
			lock (connectionData)
			{
				if (!connectionData.TryGetValue(key, out data))
					return null;
			}
			return data;
		}

		static KBConnectionHolder GetConnectionHolder(string connectionId)
		{
			if (string.IsNullOrEmpty(connectionId))
			{
				throw new ArgumentNullException("connectionId");
			}
			// Fast path: a matching current holder is returned without taking the global lock.
			KBConnectionHolder currentConnection = CurrentKBConnection;

			if (currentConnection != null && currentConnection.Id == connectionId)
				return currentConnection;

			KBConnectionHolder result;
			lock (m_KBs)
			{
				if (!m_KBs.TryGetValue(connectionId, out result))
				{
					throw new InvalidOperationException(Messages.FormatInvalidConnectionId(connectionId));
				}
			}
			return result;
		}

		#endregion

		#region Current thread access

		static KBConnectionHolder CurrentKBConnection
		{
			get
			{
				if (s_CurrentKBConnection != null)
				{
					KBConnectionHolder holder = s_CurrentKBConnection.Target;
					if (holder != null && holder.IsAlive())
					{
						return holder;
					}
					else
					{
						// Clearing the slot once the holder is gone or disposed makes later calls
						// report "no connection" instead of handing out a disposed provider.
						s_CurrentKBConnection = null;
					}
				}
				return null;
			}
			set
			{
				s_CurrentKBConnection = (value == null) ? null : new Jalnora.Common.WeakReference<KBConnectionHolder>(value);
			}
		}

		static KBConnectionHolder GetCurrentConnection()
		{
			KBConnectionHolder holder = CurrentKBConnection;
			if (holder == null)
			{
				// Raised when the thread never selected a connection, or when its holder has since
				// been finished.
				throw new InvalidOperationException(Messages.NoConnectionForCurrentThread);
			}
			return holder;
		}

		static Dictionary<string, object> GetCurrentConnectionData()
		{
			return GetCurrentConnection().ConnectionData;
		}

		static KBConnectionProvider GetCurrentConnectionProvider()
		{
			return GetCurrentConnection().ConnectionProvider;
		}

		internal static string GetCurrentConnectionString()
		{
			return GetCurrentConnection().ConnectionString;
		}

		#endregion

		#region IVallevanConnectionProvider Members

		/// <summary>
		/// The provider is resolved again on every call, so these members follow the thread's
		/// selection as it changes.
		/// </summary>
		IDbConnection IVallevanConnectionProvider.GetVallevanConnection()
		{
			return GetCurrentConnectionProvider().GetVallevanConnection();
		}

		IDbConnection IVallevanConnectionProvider.GetVallevanConnection(bool newConnection)
		{
			return GetCurrentConnectionProvider().GetVallevanConnection(newConnection);
		}

		IDbConnection IVallevanConnectionProvider.NewVallevanConnection()
		{
			return GetCurrentConnectionProvider().NewVallevanConnection();
		}

		void IVallevanConnectionProvider.RemoveConnection(IDbConnection connection)
		{
			GetCurrentConnectionProvider().RemoveConnection(connection);
		}

		void IVallevanConnectionProvider.CloseVallevanConnection()
		{
			GetCurrentConnectionProvider().CloseVallevanConnection();
		}

		void IVallevanConnectionProvider.ClearAllConnections()
		{
			GetCurrentConnectionProvider().ClearAllConnections();
		}

		string IVallevanConnectionProvider.ConnectionSlotName
		{
			get
			{
				return GetCurrentConnectionProvider().ConnectionSlotName; ;
			}
		}

		string IVallevanConnectionProvider.ConnectionInvariantString
		{
			get { return GetCurrentConnectionProvider().ConnectionInvariantString; }
		}

		#endregion

		public SQLVersion Version
		{
			get { return GetCurrentConnectionProvider().Version; }
		}

		#region IVallevanHandlerProvider Members

		IDbmsHandler IVallevanHandlerProvider.GetVallevanHandler()
		{
			return GetCurrentConnectionProvider().GetVallevanHandler();
		}

		IDbmsHandler IVallevanHandlerProvider.GetNewVallevanHandler()
		{
			return GetCurrentConnectionProvider().GetNewVallevanHandler();
		}

		void IVallevanHandlerProvider.SetHandler(IDbmsHandler handler)
		{
			GetCurrentConnectionProvider().SetHandler(handler);
		}

		bool IVallevanHandlerProvider.RemoveHandler()
		{
			return GetCurrentConnectionProvider().RemoveHandler();
		}

		void IVallevanHandlerProvider.ClearHandlers()
		{
			GetCurrentConnectionProvider().ClearHandlers();
		}

		string IVallevanHandlerProvider.HandlerSlotName
		{
			get { return GetCurrentConnectionProvider().HandlerSlotName; }
		}

		#endregion

		/// <summary>
		/// Owns one KBConnectionProvider and a key/value bag for a single connection id. After
		/// Dispose, ConnectionProvider throws ObjectDisposedException and IsAlive returns false.
		/// </summary>
		class KBConnectionHolder : IDisposable
		{
			public readonly string Id;
			public readonly string ConnectionString;
			private KBConnectionProvider m_ConnectionProvider;
			public readonly Dictionary<string, object> ConnectionData;

			public KBConnectionHolder(string connectionId, string connectionString)
			{
				Id = connectionId;
				ConnectionString = connectionString;
				m_ConnectionProvider = new KBConnectionProvider();
				ConnectionData = new Dictionary<string, object>();
			}

			public KBConnectionProvider ConnectionProvider
			{
				get
				{
					if (m_ConnectionProvider == null)
					{
						throw new ObjectDisposedException("KBConnectionHolder", "The connection holder is already disposed");
					}
					return m_ConnectionProvider;
				}
			}

			#region IDisposable Members

			public void Dispose()
			{
				// A second Dispose returns here and does nothing.
				if (m_ConnectionProvider == null)
				{
					return;
				}
				lock (ConnectionData)
				{
					ConnectionData.Clear();
				}
				// The provider's connections are cleared before the reference is dropped; the null
				// reference then serves as the disposed flag.
				m_ConnectionProvider.ClearAllConnections();
				m_ConnectionProvider = null;
			}

			#endregion

			public bool IsAlive()
			{
				return (m_ConnectionProvider != null);
			}
		}
	}
}
