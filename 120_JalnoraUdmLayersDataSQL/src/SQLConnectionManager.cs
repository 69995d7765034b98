/*
 * Exposes one shared manager that opens, creates and inspects knowledge-base stores. Reading
 * Instance also installs a fresh connection provider and the store's business-layer factories
 * before handing back the shared manager. Connect either creates the tables, importing a bulk copy
 * and repairing it when needed, or runs the open checks, and in both cases it tunes the
 * cross-reference index afterwards. Server and database queries are passed on to DataConnection.
 * The manager also raises the message and before-create or before-open events that SQLConnection
 * triggers.
 */
using System;
using Jalnora.Common.Attributes;
using Jalnora.Udm.Architecture.Common;
using Jalnora.Udm.Layers.Common;
using Jalnora.Common.Events;
using Jalnora.Udm.Framework.SQL;
using Jalnora.Common.Diagnostics;
using System.Collections.Generic;
using Jalnora.Udm.Layers.Data.SQL.Bulk;
using Jalnora.Udm.Layers.Data.SQL.Resources;
using Vallevan;
using gxioSQL;

namespace Jalnora.Udm.Layers.Data.SQL
{
	public class SQLConnectionManager : IUdmConnectionManager
	{
		public static IUdmConnectionManager Instance
		{
			get
			{
				// Every read of Instance creates a new provider and replaces the globals set
				// below, even though the returned manager is always the same object.
				GxConnectionProvider prov = new GxConnectionProvider();
				gxioSQL.VallevanConnection.Instance = prov;
				gxioSQL.VallevanHandler.Instance = prov;
				// The store's mappers and providers serve the business layer's objects, loaders and
				// managers, which the UDM framework reaches through Factories, Loaders and Managers.
				Jalnora.Udm.Architecture.BL.Mappers.BLMappers.Factory = new Mappers.SQLMappers();
				Jalnora.Udm.Architecture.BL.Providers.BLProviders.Factory = new Providers.SQLProviders();
				Jalnora.Udm.Architecture.Common.Factories.Factories.Factory = Jalnora.Udm.Architecture.BL.Factories.BLFactories.Factory = new Jalnora.Udm.Architecture.BL.Factories.ObjectFactory();
				Jalnora.Udm.Architecture.Common.Loaders.Loaders.Factory = Jalnora.Udm.Architecture.BL.Loaders.BLLoaders.Factory = new Jalnora.Udm.Architecture.BL.Loaders.LoaderFactory();
				Jalnora.Udm.Architecture.Common.Managers.Managers.Factory = Jalnora.Udm.Architecture.BL.Managers.BLManagers.Factory = new Jalnora.Udm.Architecture.BL.Managers.ManagerFactory();
				return Nested.instance;
			}
		}

		#region IConnectionManager Members

		public void CreateDatabaseTables(IKBConnectionInfo info)
		{
			SQLConnection connection = new SQLConnection(info as KBConnectionInfo);
			connection.CreateDatabaseTables(info);
		}

		private void OnCheckoutMessage(string message, int severity)
		{
			// Severity is ignored; only non-null messages are passed on.
			if (message != null)
				OnSendMessage(message);
		}

		public IUdmConnection Connect(IKBConnectionInfo info, bool createDB)
		{
			// A null or non-KBConnectionInfo argument becomes null here.
			KBConnectionInfo connectionInfo = info as KBConnectionInfo;
			GxConnectionProvider.PrepareConnection(connectionInfo);
			SQLConnection connection = new SQLConnection(connectionInfo);
			try
			{
				if (createDB)
				{
					connection.CreateDatabaseTables(info);
					if (connectionInfo.GXserverData.FromBcp)
					{
						if (!BCP.Import(connectionInfo, OnCheckoutMessage))
							throw new Exception(Messages.ImportError);

						// Missing histories are inserted first, so the timestamp update that
						// follows, which has no WHERE clause, also covers the new rows.
						connection.InsertMissingEntityHistories();
						connection.FixHistoryTimestamp();
						connection.FixRevisionIds();
					}
				}
				else
					connection.NotifyOpen();

				// Runs for both new and opened stores; it has no effect once the index has already
				// been rebuilt.
				connection.TuneUpModelCrossReference();
				return connection;
			}
			catch
			{
				// On any failure the location's connections are cleared and the exception is
				// rethrown, so no half-open connection is returned.
				connection.CloseAllConnections();
				throw;
			}
		}

		public string GetDefaultDbName(string directory)
		{
			return DataConnection.GetDefaultDbName(directory);
		}

		#endregion

		/// <summary>
		/// These members pass the call on to DataConnection, casting the info to KBConnectionInfo
		/// where needed.
		/// </summary>
		public string DefaultServerInstance()
		{
			return DataConnection.DefaultServerInstance();
		}

		public CheckConnectionResult CheckConnection(IKBConnectionInfo info)
		{
			return DataConnection.CheckConnection(info as KBConnectionInfo);
		}

		public void CreateDatabase(IKBConnectionInfo info)
		{
			DataConnection.CreateDatabase(info as KBConnectionInfo);
		}

		public bool Attach(IKBConnectionInfo info)
		{
			return DataConnection.Attach(info as KBConnectionInfo);
		}

		public IEnumerable<ServerItem> RemoteInstances()
		{
			return DataConnection.RemoteInstances();
		}

		public List<string> GetServers()
		{
			return DataConnection.LocalSQLInstances();
		}

		public IEnumerable<string> GetServerCollations(IKBConnectionInfo info)
		{
			return DataConnection.GetServerCollations(info as KBConnectionInfo);
		}

		public string GetServerDefaultCollation(IKBConnectionInfo info)
		{
			return DataConnection.GetServerCollation(info);
		}

		public event EventHandler<MessageEventArgs> SendMessage;
		public event EventHandler<BeforeCreateKBEventArgs> BeforeCreateKB;
		public event EventHandler<BeforeOpenKBEventArgs> BeforeOpenKB;

		internal void OnSendMessage(String message)
		{
			if (SendMessage != null)
				SendMessage(null, new MessageEventArgs(message));
		}

		internal void OnBeforeCreateKB(Object source, BeforeCreateKBEventArgs args)
		{
			if (BeforeCreateKB != null)
				BeforeCreateKB(source, args);
		}

		internal void OnBeforeOpenKB(Object source, BeforeOpenKBEventArgs args)
		{
			if (BeforeOpenKB != null)
				BeforeOpenKB(source, args);
		}

		private static class Nested
		{
			/// <summary>
			/// The single manager returned by every read of Instance.
			/// </summary>
			internal static readonly SQLConnectionManager instance = new SQLConnectionManager();
		}
	}
}
