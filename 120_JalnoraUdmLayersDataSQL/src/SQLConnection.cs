/*
 * Represents one open knowledge-base store and runs its schema upkeep and its per-thread
 * transactions. Opening goes through NotifyOpen, which reads the stored version, lets BeforeOpenKB
 * handlers cancel or edit the properties, runs schema upgrades and then rewrites the version row.
 * The Fix, Insert and TuneUp methods are one-shot repairs that the manager calls after a knowledge
 * base is created or opened. Transactions nest on each thread: the first one owns the database
 * transaction, and each inner one marks a savepoint in it. Most public calls first make this
 * connection the provider's current one.
 */
using System;
using System.Data;
using System.Diagnostics;
using Jalnora.Common.Exceptions;
using Jalnora.Common.IO;
using Jalnora.Udm.Architecture.Common;
using Jalnora.Udm.Layers.Common;
using Jalnora.Udm.Layers.Data.Algorithms;
using Jalnora.Udm.Layers.Data.SQL.Resources;
using Jalnora.Common.Tracing;
using Jalnora.Common.Helpers.Threading;
using Jalnora.Common.Log;
using System.Collections.Generic;
using Jalnora.Common;
using Jalnora.Common.Service;
using Jalnora.Common.Latonero;

namespace Jalnora.Udm.Layers.Data.SQL
{
	public class SQLConnection : IUdmConnection
	{
		/// <summary>
		/// The schema version this code writes, and compares against the stored version when a
		/// store is opened.
		/// </summary>
		public const int MAJOR_VERSION = 4;

		/// <summary>
		/// Replaced by CreateDatabaseTables, so every later query goes to the location it was
		/// given.
		/// </summary>
		private KBConnectionInfo m_ConnectionInfo;
		private readonly SQLCommands m_Commands;

		/// <summary>
		/// One list per thread: index 0 is the outermost transaction, and the last item is the
		/// innermost one still open.
		/// </summary>
		private readonly ThreadStorage<List<Transaction>> m_Transactions = new ThreadStorage<List<Transaction>>();

		public SQLConnection(KBConnectionInfo connInfo)
		{
			m_ConnectionInfo = connInfo;
			m_Commands = new SQLCommands(connInfo);
		}

		#region IConnection Members

		public IKBConnectionInfo ConnectionInfo
		{
			get { return m_ConnectionInfo; }
		}

		public IUdmCommandEngine CommandEngine
		{
			get { return m_Commands; }
		}

		public SQLConnectionManager Manager
		{
			get { return SQLConnectionManager.Instance as SQLConnectionManager; }
		}

		private static void AddParameter(IDbCommand command, string parameterName, DbType parameterType, object value)
		{
			IDbDataParameter parm = command.CreateParameter();
			parm.ParameterName = parameterName;
			parm.DbType = parameterType;
			parm.Value = value;
			command.Parameters.Add(parm);
		}

		internal void FixHistoryTimestamp()
		{
			try
			{


				// There is no WHERE clause, so every history row gets the earlier of the oldest
				// version timestamp and now.
				using (IDbCommand command = GetFactory().GetCommandFromSelect(
					"\r\n" + @"UPDATE [ModelEntityHistory] SET [HistoryTimestamp] = (select MIN([Timestamp]) from (
select [Timestamp] = MIN([ModelEntityVersionTimestamp]) from [ModelEntityVersion] (nolock) union select [Timestamp] = @HistoryTimestamp) MinTS)"))
				{

					DateTime timestamp = DateTime.UtcNow;
					// Drops the milliseconds, e.g. 10:15:42.318 becomes 10:15:42.000.
					timestamp = timestamp.AddMilliseconds(-timestamp.Millisecond);
					TraceManager.Debug(String.Format("Updating history timestamp to Min({0}, ModelEntityVersionTimestamp)", timestamp));
					AddParameter(command, "HistoryTimestamp", DbType.DateTime, timestamp);
					command.ExecuteNonQuery();
				}
			}
			catch (Exception ex)
			{
				TraceManager.Error("Error fixing HistoryTimestamp", ex);
				// The error is logged and then rethrown, so the caller still sees the failure.
				throw;
			}
		}

		internal void FixRevisionIds()
		{
			try
			{
				using (IDbCommand command = GetFactory().GetCommandFromSelect(
					"\r\n" + @"	UPDATE [EntityType] SET [EntityTypeLastObjectid] = 0 where [EntityTypeName] = 'Udm.Types.KnowledgeBaseRevision'"))
				{
					command.ExecuteNonQuery();
				}
			}
			catch (Exception ex)
			{
				TraceManager.Error("Error fixing revision last object id", ex);
				throw;
			}
		}

		internal void InsertMissingEntityHistories()
		{
			try
			{			
				// Adds a history row for each version row that has no history with the same entity
				// type, entity id and model.
				using (IDbCommand command = GetFactory().GetCommandFromSelect(
					"\r\n" + @"INSERT INTO ModelEntityHistory (ModelId, EntityTypeId, EntityId, HistoryEntryId,HistoryOperation, HistoryTimestamp, HistoryEntityVersionId, HistoryOperationSource, HistoryUserId)
SELECT ModelId,EntityTypeId, EntityId,HistoryEntryId = 1,HistoryOperationSource = 1, HistoryTimestamp = getutcdate(), EntityVersionId,HistoryOperation = @Operation, UserId = 0 
						from  ModelEntityVersion 
						where not Exists (select * from ModelEntityHistory where EntityTypeId = ModelEntityVersion.EntityTypeId
						and EntityId = ModelEntityVersion.EntityId
						and ModelId = ModelEntityVersion.ModelId
						)"))
				{

					DateTime timestamp = DateTime.UtcNow;
					timestamp = timestamp.AddMilliseconds(-timestamp.Millisecond);

					TraceManager.Debug(String.Format("Inserting histories", timestamp));
					// A single GUID is created per call, so every row inserted by this statement
					// gets the same value.
					AddParameter(command, "Operation", DbType.Guid, Guid.NewGuid());
					command.ExecuteNonQuery();
				}
			}
			catch (Exception ex)
			{
				TraceManager.Error("Error inserting entityhistories", ex);
				throw;
			}
		}

		internal void TuneUpModelCrossReference()
		{
			try
			{
				TraceManager.Debug("Fine Tuning IModelFrom index in ModelCrossReference");

				using (IDbCommand command = GetFactory().GetCommandFromSelect(
					"\r\n" + @"IF (SELECT COUNT(*) FROM(
	(SELECT * FROM sys.indexes WHERE name = 'IModelFrom') idx
	INNER JOIN
	(SELECT * FROM sys.index_columns) idxcol
	ON idx.object_id = idxcol.object_id AND idx.index_id = idxcol.index_id)) = 3
BEGIN
	DROP INDEX IModelFrom ON ModelCrossReference;
	CREATE UNIQUE NONCLUSTERED INDEX IModelFrom ON ModelCrossReference (ModelId, FromEntityTypeId, FromEntityId, ToEntityTypeId, ToEntityId, LinkType, LinkTypeDetailId)
	INCLUDE (LinkTypeInfo, ReferenceType);
END"))
				{
					command.ExecuteNonQuery();
				}
			}
			catch (Exception ex)
			{
				TraceManager.Error("Error fixing Object Saved Timestamp", ex);
				throw;
			}
		}

		public void CreateDatabaseTables(IKBConnectionInfo info)
		{
			// The cast throws if the info is not a KBConnectionInfo.
			m_ConnectionInfo = (KBConnectionInfo)info;
			GxConnectionProvider.PrepareConnection(m_ConnectionInfo);
			gxioSQL.Reorg.Reorganization reorg = new gxioSQL.Reorg.Reorganization();
			reorg.Execute();

			BeforeCreateKBEventArgs e = new BeforeCreateKBEventArgs();
			// Handlers may fill in KBInformationProperties, and that value is then saved with the
			// version row.
			Manager.OnBeforeCreateKB(this, e);

			SaveStorageVersion(e.KBInformationProperties);
		}

		public void CloseAllConnections()
		{
			KnowledgeBaseData.ClearAllConnections(m_ConnectionInfo.Location);
		}

		public void Close()
		{
			// With no connection info there is nothing to clear or finish.
			if (m_ConnectionInfo != null)
			{
				CloseAllConnections();
				GxConnectionProvider.FinishConnection(m_ConnectionInfo);
			}
		}

		#endregion

		internal void NotifyOpen()
		{
			GxConnectionProvider.SetCurrentConnection(m_ConnectionInfo);
			string kbInfoProp;
			// Returns 0 when the version row cannot be read, so such a store is treated as older
			// than MAJOR_VERSION.
			int storageVersion = ReadStorageVersion(out kbInfoProp);

			BeforeOpenKBEventArgs e = new BeforeOpenKBEventArgs(storageVersion, MAJOR_VERSION, kbInfoProp);
			Manager.OnBeforeOpenKB(this, e);
			if (e.Cancel)
				throw new CancelOpenException();
			
			// Handlers may replace the properties, and the replaced text is what gets written back
			// below.
			kbInfoProp = e.KBInformationProperties;

			if (storageVersion < MAJOR_VERSION)
			{
				Manager.OnSendMessage("Updating Knowledge Base Schema...");

				// Upgrades step from the stored version to MAJOR_VERSION; for example, a store at
				// version 3 runs the providers for 3 to 4.
				foreach (Vallevan.Reorganization.IReorganizationProvider provider in Vallevan.KnowledgebaseVersionManager.GetReorganization(false, storageVersion, MAJOR_VERSION))
					provider.Execute();
				
				Manager.OnSendMessage("Success");
			}
			if (storageVersion > MAJOR_VERSION)
				throw new Exception("This Knowledge Base was saved with a newer version of GeneXus");

			try
			{
				// Delete-and-insert is tried first, and if it throws, an in-place UPDATE of the
				// existing row is used instead.
				SaveStorageVersion(kbInfoProp);
			}
			catch
			{
				UpdateStorageVersion(kbInfoProp);
			}
		}

		private int ReadStorageVersion(out string kbInfoProp)
		{
			try
			{
				using (IDbCommand command = Factories.GetFactory(m_ConnectionInfo.Location).GetCommandFromSelect("Select KnowlegeBaseVersion, Properties from KnowledgeBaseInformation"))
				{
					using (IDataReader reader = command.ExecuteReader())
					{
						// Only the first row is read. With no row, a missing table or a null
						// Properties value the read or cast throws, and the catch returns 0 with
						// empty properties.
						reader.Read();
						int storageVersion = (int)reader["KnowlegeBaseVersion"];
						kbInfoProp = (string)reader["Properties"];
						return storageVersion;
					}
				}
			}
			catch (Exception)
			{
				kbInfoProp = string.Empty;
				return 0;
			}
		}

		/// <summary>
		/// Each call builds a new factory and makes this connection's location the provider's
		/// current connection again.
		/// </summary>
		private ICommandFactory GetFactory()
		{
			return Factories.GetFactory(m_ConnectionInfo.Location);
		}

		private void SaveStorageVersion(string kbInfoProp)
		{
			// Every row is deleted before one row is inserted, so the table holds a single version
			// row afterwards.
			using (IDbCommand command = GetFactory().GetCommandFromSelect("Delete From KnowledgeBaseInformation"))
			{
				command.ExecuteNonQuery();
			}
			using (IDbCommand command = GetFactory().GetCommandFromSelect("INSERT INTO KnowledgeBaseInformation (KnowlegeBaseVersion, Properties) Values (@Version, @Properties)"))
			{
				AddParameter(command, "Version", DbType.Int32, MAJOR_VERSION);
				// A null property string is stored as an empty string.
				AddParameter(command, "Properties", DbType.String, kbInfoProp ?? string.Empty);
				command.ExecuteNonQuery();
			}
		}

		private void UpdateStorageVersion(string kbInfoProp)
		{
			// No WHERE clause: every existing row gets the new version and properties.
			using (IDbCommand command = GetFactory().GetCommandFromSelect("UPDATE KnowledgeBaseInformation SET KnowlegeBaseVersion = @Version, Properties = @Properties"))
			{
				AddParameter(command, "Version", DbType.Int32, MAJOR_VERSION);
				AddParameter(command, "Properties", DbType.String, kbInfoProp ?? string.Empty);
				command.ExecuteNonQuery();
			}
		}

		#region transaction methods
		public void BeginTransaction()
		{
			try
			{
				GxConnectionProvider.SetCurrentConnection(m_ConnectionInfo);

				List<Transaction> transactions = m_Transactions.Current;
				gxioSQL.VallevanTransaction dbTransaction;
				// For example, thread 7 with one transaction already open gets the id
				// GX_SavePoint_7_1; the outermost transaction's id ends in _0.
				string id = string.Format("GX_SavePoint_{0}_{1}", System.Threading.Thread.CurrentThread.ManagedThreadId, transactions.Count);

				// Only the outermost transaction opens a database transaction, at ReadCommitted
				// isolation.
				if (transactions.Count == 0)
					dbTransaction = new gxioSQL.VallevanTransaction(IsolationLevel.ReadCommitted);
				else
				{
					// Inner transactions reuse the outermost database transaction and mark a
					// savepoint in it under their own id.
					dbTransaction = transactions[0].DatabaseTransaction;
					dbTransaction.SetSavePoint(id);
				}

				Transaction transaction = new Transaction(dbTransaction, id);
				transactions.Add(transaction);
			}
			catch (Exception ex)
			{
				DataTracing.TraceManager.Fatal("Error in BeginTransaction", ex);
				throw;
			}
		}

		public DateTime? TransactionStarted
		{
			get
			{
				GxConnectionProvider.SetCurrentConnection(m_ConnectionInfo);

				List<Transaction> transactions = m_Transactions.Current;
				// The start time of the outermost transaction on this thread, or null when none is
				// open.
				return (transactions.Count == 0) ? (DateTime?)null : transactions[0].Started;
			}
		}

		public void Commit()
		{
			GxConnectionProvider.SetCurrentConnection(m_ConnectionInfo);

			List<Transaction> transactions = m_Transactions.Current;
			if (transactions.Count == 0)
				throw new InvalidOperationException(Messages.InvalidCommit);

			try
			{
				// Only the outermost commit reaches the database; inner commits just close their
				// level, and their work is committed with the outer one.
				if (transactions.Count == 1)
					transactions[0].DatabaseTransaction.Commit();
			}
			finally
			{
				// The innermost entry is removed even when the commit throws, so the nesting depth
				// always goes down by one.
				transactions.RemoveAt(transactions.Count - 1);
			}
		}

		public void Rollback()
		{
			GxConnectionProvider.SetCurrentConnection(m_ConnectionInfo);

			List<Transaction> transactions = m_Transactions.Current;
			if (transactions.Count == 0)
				throw new InvalidOperationException(Messages.InvalidRollback);

			Transaction transaction = transactions[transactions.Count - 1];

			try
			{
				// The outermost level rolls back the whole database transaction; an inner level
				// returns only to its own savepoint.
				if (transactions.Count == 1)
					transaction.DatabaseTransaction.Rollback();
				else
					transaction.DatabaseTransaction.RestoreSavePoint(transaction.Id);
				// Restores the in-memory objects recorded for this level after the database work
				// has been undone.
				transaction.AfterRollback();
				
			}
			finally
			{
				transactions.RemoveAt(transactions.Count - 1);
			}
		}

		#endregion

		public void SaveMementoInTransaction(IMemento memento)
		{
			GxConnectionProvider.SetCurrentConnection(m_ConnectionInfo);

			// The memento is recorded in every transaction open on this thread, so rolling back
			// any one of them restores it.
			foreach (Transaction transaction in m_Transactions.Current)
				transaction.BeforeSaveObject(memento);
		}

		/// <summary>
		/// One nesting level: the shared database transaction, its savepoint id, its start time and
		/// the objects saved while it was open.
		/// </summary>
		private class Transaction
		{
			private readonly gxioSQL.VallevanTransaction m_DatabaseTransaction;
			private readonly List<MementoWrapper> m_SavedObjects;

			public Transaction(gxioSQL.VallevanTransaction databaseTransaction, string id )
			{
				m_DatabaseTransaction = databaseTransaction;
				m_SavedObjects = new List<MementoWrapper>();
				Started = DateTime.UtcNow;
				Id = id;
			}

			public string Id { get; private set; }

			public DateTime Started { get; private set; }

			public gxioSQL.VallevanTransaction DatabaseTransaction
			{
				get { return m_DatabaseTransaction; }
			}

			public void BeforeSaveObject(IMemento obj)
			{
				m_SavedObjects.Add(new MementoWrapper(obj));
			}

			public void AfterRollback()
			{
				foreach (MementoWrapper wrapper in m_SavedObjects)
				{
					// Restored is kept per wrapper, and each open transaction has its own wrapper,
					// so this check only stops a second restore within the same transaction.
					if (!wrapper.Restored)
					{
						wrapper.Memento.Restore();
						wrapper.Restored = true;
					}
				}
			}

			private class MementoWrapper
			{
				public readonly IMemento Memento;
				public bool Restored;

				public MementoWrapper(IMemento memento)
				{
					Memento = memento;
				}
			}
		}
	}
}
