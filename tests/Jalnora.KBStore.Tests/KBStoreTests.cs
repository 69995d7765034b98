using System;
using System.Data;
using System.IO;
using System.Linq;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Udm.Architecture.Common;
using Jalnora.Udm.Layers.Common;
using Jalnora.Udm.Layers.Data.SQL;
using Xunit;

namespace Jalnora.KBStore.Tests
{
	public class KBStoreTests : IClassFixture<StandInServer>
	{
		readonly StandInServer m_Server;

		public KBStoreTests(StandInServer server)
		{
			m_Server = server;
		}

		static int Count(KBConnectionInfo info, string table)
		{
			using (IDbCommand command = Factories.GetFactory(info.Location).GetCommandFromSelect("SELECT COUNT(*) FROM [" + table + "]"))
				return Convert.ToInt32(command.ExecuteScalar());
		}

		static void InsertModel(KBConnectionInfo info, int id)
		{
			using (IDbCommand command = Factories.GetFactory(info.Location).GetCommandFromSelect("INSERT INTO [UdmModel] ([ModelId], [ModelName], [ModelType], [ModelParentId]) VALUES (@ModelId, @ModelName, 1, 0)"))
			{
				IDbDataParameter modelId = command.CreateParameter();
				modelId.ParameterName = "ModelId";
				modelId.DbType = DbType.Int32;
				modelId.Value = id;
				command.Parameters.Add(modelId);
				IDbDataParameter name = command.CreateParameter();
				name.ParameterName = "ModelName";
				name.DbType = DbType.String;
				name.Value = "Model" + id;
				command.Parameters.Add(name);
				command.ExecuteNonQuery();
			}
		}

		[Fact]
		public void AKBIsCreatedWithItsTablesAndReopenedAtItsStorageVersion()
		{
			KBConnectionInfo info = m_Server.NewKB("create");
			IUdmConnectionManager manager = UdmConnectionManager.Connection;
			EventHandler<BeforeCreateKBEventArgs> onCreate = (s, e) => e.KBInformationProperties = "<Properties />";
			int openedVersion = -1;
			string openedProperties = null;
			EventHandler<BeforeOpenKBEventArgs> onOpen = (s, e) => { openedVersion = e.KBVersion; openedProperties = e.KBInformationProperties; };
			manager.BeforeCreateKB += onCreate;
			manager.BeforeOpenKB += onOpen;
			try
			{
				manager.CreateDatabase(info);
				Assert.True(File.Exists(Path.Combine(info.Directory, "knowledgebase.connection")));

				IUdmConnection created = manager.Connect(info, true);
				Assert.Equal(0, created.CommandEngine.GetEntitiesCount(1));
				created.Close();

				KBConnectionInfo saved = KBConnectionInfo.FromFile(Path.Combine(info.Directory, "knowledgebase.connection"));
				Assert.Equal(info.DBName, saved.DBName);
				Assert.Equal(info.ServerInstance, saved.ServerInstance);

				IUdmConnection opened = manager.Connect(info, false);
				Assert.Equal(SQLConnection.MAJOR_VERSION, openedVersion);
				Assert.Equal("<Properties />", openedProperties);
				Assert.Equal(1, Count(info, "KnowledgeBaseInformation"));
				opened.Close();
			}
			finally
			{
				manager.BeforeCreateKB -= onCreate;
				manager.BeforeOpenKB -= onOpen;
				m_Server.DropDatabase(info);
			}
		}

		[Fact]
		public void OpeningAKBWhoseDatabaseIsMissingFailsWithDatabaseMissing()
		{
			KBConnectionInfo info = m_Server.NewKB("missing");
			info.SaveTo(Path.Combine(info.Directory, "knowledgebase.connection"));

			OpenKnowledgeBaseException ex = Assert.Throws<OpenKnowledgeBaseException>(() => KnowledgeBase.CheckConnection(info.Directory));
			Assert.Equal(OpenKnowledgeBaseException.ErrorCode.DatabaseMissing, ex.Error);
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
				connection.BeginTransaction();
				InsertModel(info, 1);
				connection.BeginTransaction();
				InsertModel(info, 2);
				connection.Rollback();
				connection.Commit();

				Assert.Equal(1, Count(info, "UdmModel"));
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
