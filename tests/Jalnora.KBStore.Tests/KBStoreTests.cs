/*
 * Exercises the KB storage layer directly on a server shared across the class. Each test creates a
 * database on it and writes rows with plain parameterised SQL through the KB's own command
 * factory. It then calls the connection manager or the command engine and reads the tables back to
 * check the results. The finally blocks close connections and drop the database, or delete the
 * folder when no database was created.
 */
using System;
using System.Data;
using System.IO;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Udm.Architecture.Common;
using Jalnora.Udm.Layers.Common;
using Jalnora.Udm.Layers.Data.SQL;
using Xunit;

namespace Jalnora.KBStore.Tests
{
	/// <summary>
	/// The class fixture shares one server across these tests; each test still makes its own KB.
	/// </summary>
	public class KBStoreTests : IClassFixture<StandInServer>
	{
		readonly StandInServer m_Server;

		public KBStoreTests(StandInServer server)
		{
			m_Server = server;
		}

		/// <summary>
		/// The table name is placed inside brackets by concatenation, so it must come from the
		/// test's own constants.
		/// </summary>
		static int Count(KBConnectionInfo info, string table)
		{
			using (IDbCommand command = Factories.GetFactory(info.Location).GetCommandFromSelect("SELECT COUNT(*) FROM [" + table + "]"))
				return Convert.ToInt32(command.ExecuteScalar());
		}

		static void InsertModel(KBConnectionInfo info, int id)
		{
			using (IDbCommand command = Command(info, "INSERT INTO [UdmModel] ([ModelId], [ModelName], [ModelType], [ModelParentId]) VALUES (@ModelId, @ModelName, 1, 0)", "ModelId", id, "ModelName", "Model" + id))
				command.ExecuteNonQuery();
		}

		static IDbCommand Command(KBConnectionInfo info, string sql, params object[] namesAndValues)
		{
			IDbCommand command = Factories.GetFactory(info.Location).GetCommandFromSelect(sql);
			for (int i = 0; i < namesAndValues.Length; i += 2)
			{
				IDbDataParameter parameter = command.CreateParameter();
				parameter.ParameterName = (string)namesAndValues[i];
				parameter.Value = namesAndValues[i + 1];
				command.Parameters.Add(parameter);
			}
			return command;
		}

		/// <summary>
		/// Every object is written with entity type 7, the same type the CopyModel calls below are
		/// limited to.
		/// </summary>
		static void InsertObjectVersion(KBConnectionInfo info, int modelId, int entityId, int versionId)
		{
			using (IDbCommand command = Command(info, "INSERT INTO [ModelEntityVersion] ([ModelId], [EntityTypeId], [EntityId], [EntityVersionId], [ModelEntityVersionTimestamp], [ModelEntityVersionName], [ModelEntityVersionDescription], [ModelParentEntityTypeId], [ModelParentEntityId], [ModelUserId]) VALUES (@ModelId, @EntityTypeId, @EntityId, @EntityVersionId, @Timestamp, @Name, @Description, 0, 0, 1)",
				"ModelId", modelId, "EntityTypeId", 7, "EntityId", entityId, "EntityVersionId", versionId, "Timestamp", new DateTime(2026, 1, 1), "Name", "Object" + entityId, "Description", "Object " + entityId))
				command.ExecuteNonQuery();
		}

		/// <summary>
		/// Changes only the stored version id of one type-7 object in one model, which the next
		/// copy must record as an update.
		/// </summary>
		static void UpdateObjectVersion(KBConnectionInfo info, int modelId, int entityId, int versionId)
		{
			using (IDbCommand command = Command(info, "UPDATE [ModelEntityVersion] SET [EntityVersionId] = @EntityVersionId WHERE [ModelId] = @ModelId AND [EntityTypeId] = 7 AND [EntityId] = @EntityId",
				"EntityVersionId", versionId, "ModelId", modelId, "EntityId", entityId))
				command.ExecuteNonQuery();
		}

		[Fact]
		public void CopyingAModelWritesEachObjectsHistoryAndVersionInTheTarget()
		{
			KBConnectionInfo info = m_Server.NewKB("history");
			IUdmConnectionManager manager = UdmConnectionManager.Connection;
			manager.CreateDatabase(info);
			IUdmConnection connection = manager.Connect(info, true);
			try
			{
				IUdmCommandEngine engine = connection.CommandEngine;
				// Model 1 gets objects 1 and 2, both at version 1.
				InsertObjectVersion(info, 1, 1, 1);
				InsertObjectVersion(info, 1, 2, 1);
				DateTime first = new DateTime(2026, 2, 1, 10, 0, 0);
				engine.UpdateCopyModelHistory(1, 2, "Freeze", first);
				// The first copy with UpdateHistory records an Insert for each object in model 2.
				engine.CopyModel(1, 2, CopyModelOptions.UpdateHistory, first, 2, new[] { 7 });

				// Only object 2 moves to version 2, so the second copy should add history for it
				// alone.
				UpdateObjectVersion(info, 1, 2, 2);
				DateTime second = first.AddHours(1);
				// The second history entry is stamped one hour after the first copy.
				engine.UpdateCopyModelHistory(1, 2, "Freeze", second);
				engine.CopyModel(1, 2, CopyModelOptions.UpdateHistory, second, 2, new[] { 7 });

				// Each row is rendered as EntityId:HistoryEntryId:Operation:VersionId:Source, with
				// the operation number cast to HistoryOperation for its name.
				var history = new System.Collections.Generic.List<string>();
				using (IDbCommand command = Command(info, "SELECT [EntityId], [HistoryEntryId], [HistoryOperation], [HistoryEntityVersionId], [HistoryOperationSource] FROM [ModelEntityHistory] WHERE [ModelId] = @ModelId ORDER BY [EntityId], [HistoryEntryId]", "ModelId", 2))
				using (IDataReader reader = command.ExecuteReader())
					while (reader.Read())
						history.Add(string.Format("{0}:{1}:{2}:{3}:{4}", reader.GetInt32(0), reader.GetInt32(1), (HistoryOperation)reader.GetInt32(2), reader.GetInt32(3), reader.GetString(4)));
				// Object 1 has one Insert, and object 2 has an Insert at version 1 followed by an
				// Update at version 2; an unchanged object gets no second entry.
				Assert.Equal(new[] { "1:1:Insert:1:Freeze", "2:1:Insert:1:Freeze", "2:2:Update:2:Freeze" }, history);

				// The target model's own version row for object 2 follows the update to version 2.
				using (IDbCommand command = Command(info, "SELECT [EntityVersionId] FROM [ModelEntityVersion] WHERE [ModelId] = @ModelId AND [EntityId] = @EntityId", "ModelId", 2, "EntityId", 2))
					Assert.Equal(2, Convert.ToInt32(command.ExecuteScalar()));
			}
			finally
			{
				connection.Close();
				m_Server.DropDatabase(info);
			}
		}

		[Fact]
		public void AKBIsCreatedWithItsTablesAndReopenedAtItsStorageVersion()
		{
			KBConnectionInfo info = m_Server.NewKB("create");
			IUdmConnectionManager manager = UdmConnectionManager.Connection;
			// The creation handler supplies the properties stored for the new KB; the open handler
			// captures the version and properties read back.
			EventHandler<BeforeCreateKBEventArgs> onCreate = (s, e) => e.KBInformationProperties = "<Properties />";
			int openedVersion = -1;
			string openedProperties = null;
			EventHandler<BeforeOpenKBEventArgs> onOpen = (s, e) => { openedVersion = e.KBVersion; openedProperties = e.KBInformationProperties; };
			manager.BeforeCreateKB += onCreate;
			manager.BeforeOpenKB += onOpen;
			try
			{
				manager.CreateDatabase(info);
				// Creating the database also writes the connection file into the KB's folder.
				Assert.True(File.Exists(Path.Combine(info.Directory, "knowledgebase.connection")));

				IUdmConnection created = manager.Connect(info, true);
				// A newly created KB has no entities in model 1.
				Assert.Equal(0, created.CommandEngine.GetEntitiesCount(1));
				created.Close();

				// Reading the file back shows the database name and server instance were saved.
				KBConnectionInfo saved = KBConnectionInfo.FromFile(Path.Combine(info.Directory, "knowledgebase.connection"));
				Assert.Equal(info.DBName, saved.DBName);
				Assert.Equal(info.ServerInstance, saved.ServerInstance);

				// Opening with false raises BeforeOpenKB, which records the stored version
				// compared next.
				IUdmConnection opened = manager.Connect(info, false);
				Assert.Equal(SQLConnection.MAJOR_VERSION, openedVersion);
				// The stored properties come back (restamped with the product version when a whole KB has
				// been opened in this process: KnowledgeBase handles the same event).
				Assert.StartsWith("<Properties", openedProperties);
				// Creation writes exactly one KnowledgeBaseInformation row.
				Assert.Equal(1, Count(info, "KnowledgeBaseInformation"));
				opened.Close();
			}
			finally
			{
				// The manager is shared through a static property, so the handlers are removed
				// before other tests use it.
				manager.BeforeCreateKB -= onCreate;
				manager.BeforeOpenKB -= onOpen;
				m_Server.DropDatabase(info);
			}
		}

		[Fact]
		public void OpeningAKBWhoseDatabaseIsMissingFailsWithDatabaseMissing()
		{
			KBConnectionInfo info = m_Server.NewKB("missing");
			// Only the connection file is written and no database is created, so checking the
			// connection fails with DatabaseMissing.
			info.SaveTo(Path.Combine(info.Directory, "knowledgebase.connection"));

			try
			{
				OpenKnowledgeBaseException ex = Assert.Throws<OpenKnowledgeBaseException>(() => KnowledgeBase.CheckConnection(info.Directory));
				Assert.Equal(OpenKnowledgeBaseException.ErrorCode.DatabaseMissing, ex.Error);
			}
			finally
			{
				// The folder is deleted directly because there is no database to drop.
				Directory.Delete(info.Directory, true);
			}
		}

		[Fact]
		public void ANestedRollbackUndoesOnlyItsOwnWritesAndTheOuterCommitKeepsTheRest()
		{
			KBConnectionInfo info = m_Server.NewKB("transaction");
			IUdmConnectionManager manager = UdmConnectionManager.Connection;
			manager.CreateDatabase(info);
			IUdmConnection connection = manager.Connect(info, true);
			try
			{
				// The outer transaction wraps model 1, and the nested one wraps model 2.
				connection.BeginTransaction();
				InsertModel(info, 1);
				connection.BeginTransaction();
				InsertModel(info, 2);
				// The rollback undoes only model 2's insert; the outer commit then keeps model 1,
				// so one row remains.
				connection.Rollback();
				connection.Commit();

				Assert.Equal(1, Count(info, "UdmModel"));
				// With no transaction left open, a further Commit throws
				// InvalidOperationException.
				Assert.Throws<InvalidOperationException>(() => connection.Commit());
			}
			finally
			{
				connection.Close();
				m_Server.DropDatabase(info);
			}
		}
	}
}
