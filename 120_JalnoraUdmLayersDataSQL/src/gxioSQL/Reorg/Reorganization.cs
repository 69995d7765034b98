/*
 * Creates the knowledge base schema on SQL Server by running a fixed list of CREATE TABLE
 * statements one at a time on the shared connection, each enlisted in whatever transaction is
 * current on it. The host can read Type, DatabaseEngineType and Description to learn what this
 * provider does, may set ConfigurationProvider and subscribe to MessageHandler, and then calls
 * Execute. After each table is created, subscribers receive the statement's text up to its first
 * parenthesis. A failing statement throws out of Execute, and the tables created before it stay in
 * place unless the surrounding transaction is rolled back.
 */
using System;
using System.Data;
using Vallevan.Configuration;
using Vallevan.Reorganization;

namespace gxioSQL.Reorg
{
	/// <summary>
	/// Creates the KB's tables on the current KB's connection (SQLConnection.CreateDatabaseTables):
	/// the tables and columns that the command engine (SQLCommands, SQLConnection) and the mappers
	/// read and write, each table keyed as those statements expect its rows to be unique; entity
	/// types are numbered by the table (EntityTypeMapper adds their rows without an id).
	/// </summary>
	public class Reorganization : IReorganizationProvider
	{
		/// <summary>
		/// The statements run in array order. None declares a foreign key, so SQL Server does not
		/// depend on that order, but each statement needs a '(' after its table name because
		/// Execute cuts the progress message there. The key of ModelEntityVersion here uses the
		/// same three columns as the data class's PrimaryKey and the adapter's KeyColumns.
		/// </summary>
		static readonly string[] Statements = new string[]
		{
			@"CREATE TABLE [KnowledgeBaseInformation] ([KnowlegeBaseVersion] int NOT NULL, [Properties] nvarchar(max) NULL)",
			@"CREATE TABLE [EntityType] ([EntityTypeId] int IDENTITY(1,1) NOT NULL, [EntityTypeName] nvarchar(256) NOT NULL, [EntityTypeNamespace] nvarchar(256) NULL,
 [EntityTypeLastObjectId] int NOT NULL, [EntityTypeIsModelable] int NOT NULL, [EntityTypeIsInternalNode] int NOT NULL,
 CONSTRAINT [PK_EntityType] PRIMARY KEY ([EntityTypeId]))",
			@"CREATE TABLE [Entity] ([EntityTypeId] int NOT NULL, [EntityId] int NOT NULL, [EntityGuid] nvarchar(256) NOT NULL, [EntityLastVersionId] int NOT NULL,
 CONSTRAINT [PK_Entity] PRIMARY KEY ([EntityTypeId], [EntityId]))",
			@"CREATE TABLE [EntityVersion] ([EntityTypeId] int NOT NULL, [EntityId] int NOT NULL, [EntityVersionId] int NOT NULL, [EntityVersionName] nvarchar(256) NULL,
 [EntityVersionDescription] nvarchar(max) NULL, [UserId] int NOT NULL, [EntityVersionTimestamp] datetime NOT NULL, [ParentVersionId] int NOT NULL,
 [EntityVersionComment] nvarchar(max) NULL, [EntityVersionCategories] nvarchar(max) NULL, [EntityVersionProperties] nvarchar(max) NULL,
 [TypeVersionId] int NOT NULL, [EntityVersionData] varbinary(max) NULL,
 CONSTRAINT [PK_EntityVersion] PRIMARY KEY ([EntityTypeId], [EntityId], [EntityVersionId]))",
			@"CREATE TABLE [EntityVersionComposition] ([CompoundEntityTypeId] int NOT NULL, [CompoundEntityId] int NOT NULL, [CompoundEntityVersionId] int NOT NULL,
 [ComponentEntityTypeId] int NOT NULL, [ComponentEntityId] int NOT NULL, [ComponentEntityVersionId] int NOT NULL,
 CONSTRAINT [PK_EntityVersionComposition] PRIMARY KEY ([CompoundEntityTypeId], [CompoundEntityId], [CompoundEntityVersionId], [ComponentEntityTypeId], [ComponentEntityId], [ComponentEntityVersionId]))",
			@"CREATE TABLE [UdmModel] ([ModelId] int NOT NULL, [ModelName] nvarchar(256) NULL, [ModelType] int NOT NULL, [ModelParentId] int NOT NULL,
 CONSTRAINT [PK_UdmModel] PRIMARY KEY ([ModelId]))",
			@"CREATE TABLE [ModelEntityVersion] ([ModelId] int NOT NULL, [EntityTypeId] int NOT NULL, [EntityId] int NOT NULL, [EntityVersionId] int NOT NULL,
 [ModelEntityVersionTimestamp] datetime NOT NULL, [ModelEntityVersionName] nvarchar(256) NULL, [ModelEntityVersionDescription] nvarchar(max) NULL,
 [ModelParentEntityTypeId] int NOT NULL, [ModelParentEntityId] int NOT NULL, [ModelUserId] int NOT NULL,
 CONSTRAINT [PK_ModelEntityVersion] PRIMARY KEY ([ModelId], [EntityTypeId], [EntityId]))",
			@"CREATE TABLE [ModelCrossReference] ([ModelId] int NOT NULL, [ToEntityTypeId] int NOT NULL, [ToEntityId] int NOT NULL, [FromEntityTypeId] int NOT NULL,
 [FromEntityId] int NOT NULL, [LinkType] int NOT NULL, [LinkTypeDetailId] int NOT NULL, [LinkTypeInfo] nvarchar(256) NULL, [ReferenceType] int NOT NULL,
 CONSTRAINT [PK_ModelCrossReference] PRIMARY KEY ([ModelId], [FromEntityTypeId], [FromEntityId], [ToEntityTypeId], [ToEntityId], [LinkType], [LinkTypeDetailId]))",
			@"CREATE TABLE [ModelEntityProperty] ([ModelId] int NOT NULL, [EntityTypeId] int NOT NULL, [EntityId] int NOT NULL, [ModelEntityPropertyId] int NOT NULL,
 [ModelEntityPropertyValue] nvarchar(max) NULL, [ModelEntityPropertyValueShort] nvarchar(256) NULL,
 CONSTRAINT [PK_ModelEntityProperty] PRIMARY KEY ([ModelId], [EntityTypeId], [EntityId], [ModelEntityPropertyId]))",
			@"CREATE TABLE [ModelEntityToTable] ([ModelId] int NOT NULL, [EntityTypeId] int NOT NULL, [EntityId] int NOT NULL, [TableId] int NOT NULL, [TablePK] nvarchar(256) NOT NULL,
 CONSTRAINT [PK_ModelEntityToTable] PRIMARY KEY ([ModelId], [EntityTypeId], [EntityId], [TableId], [TablePK]))",
			@"CREATE TABLE [ModelEntityOutput] ([ModelId] int NOT NULL, [EntityTypeId] int NOT NULL, [EntityId] int NOT NULL, [OutputEntityVersionId] int NOT NULL,
 [OutputTypeId] int NOT NULL, [OutputTypeVersion] int NOT NULL, [OutputTimestamp] datetime NULL, [OutputData] varbinary(max) NULL,
 CONSTRAINT [PK_ModelEntityOutput] PRIMARY KEY ([ModelId], [EntityTypeId], [EntityId], [OutputEntityVersionId], [OutputTypeId], [OutputTypeVersion]))",
			@"CREATE TABLE [ModelEntityHistory] ([ModelId] int NOT NULL, [EntityTypeId] int NOT NULL, [EntityId] int NOT NULL, [HistoryEntryId] int NOT NULL,
 [HistoryOperation] int NOT NULL, [HistoryTimestamp] datetime NOT NULL, [HistoryEntityVersionId] int NOT NULL, [HistoryOperationSource] nvarchar(256) NULL,
 [HistoryUserId] int NOT NULL,
 CONSTRAINT [PK_ModelEntityHistory] PRIMARY KEY ([ModelId], [EntityTypeId], [EntityId], [HistoryEntryId]))",
			@"CREATE TABLE [State] ([StateName] nvarchar(256) NOT NULL, [StateUserName] nvarchar(256) NOT NULL, [StateGuid] uniqueidentifier NOT NULL,
 [OwnerMachineName] nvarchar(256) NULL, [IsRootOperation] bit NOT NULL, [StateAdditionalInfo] nvarchar(max) NULL)",
		};

		public event ReorganizationMessageEventHandler MessageHandler;

		public ReorganizationType Type
		{
			get { return ReorganizationType.Creation; }
		}

		/// <summary>
		/// Reads and writes a static setting on the Configuration type, so a value set through one
		/// instance is seen by everything else that reads Configuration.ConfigurationProvider.
		/// </summary>
		public IConfigurationProvider ConfigurationProvider
		{
			get { return Configuration.ConfigurationProvider; }
			set { Configuration.ConfigurationProvider = value; }
		}

		public DatabaseEngineType DatabaseEngineType
		{
			// The statements use T-SQL forms such as IDENTITY, nvarchar(max) and bracketed names,
			// which fits this fixed engine type.
			get { return DatabaseEngineType.SqlServer; }
		}

		public String Description
		{
			get { return "Knowledge base tables"; }
		}

		public void Execute()
		{
			// The connection is neither opened nor disposed here; ExecuteNonQuery needs it open,
			// and it stays with VallevanConnection after Execute returns.
			IDbConnection connection = VallevanConnection.Instance.GetVallevanConnection();
			foreach (string statement in Statements)
			{
				using (IDbCommand command = connection.CreateCommand())
				{
					command.CommandText = statement;
					// SqlClient refuses to run a command on a connection with a pending local
					// transaction unless the command is enlisted in that transaction, so each
					// command takes the current one before it executes.
					command.Transaction = VallevanTransaction.GetCurrentTransaction(connection);
					command.ExecuteNonQuery();
				}
				// Raised only after the statement succeeds and only if a handler is subscribed.
				// The message is the text before the first '(', trimmed: "CREATE TABLE [UdmModel]
				// ([ModelId] ..." gives "CREATE TABLE [UdmModel]".
				if (MessageHandler != null)
					MessageHandler(this, new ReorganizationMessageEventArgs(statement.Substring(0, statement.IndexOf('(')).Trim()));
			}
		}
	}
}
