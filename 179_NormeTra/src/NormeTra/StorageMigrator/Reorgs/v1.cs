/*
 * Brings a SQL Server storage database to its first schema and fills its activity log from the
 * history kept inside each knowledge base. RunReorg builds a plain SqlConnection from the entity
 * context's store connection and runs each statement from GetCommands in order. It then replaces a
 * GXS_KBCatalog column when DBVERSION is missing or at most 1, and writes DBVERSION 2. Migrate
 * checks the catalog, starts the BL and hands each chosen knowledge base to ProcessKnowledgeBase,
 * which replays commits, updates and checkouts through StatisticsManager. Per-item failures go to
 * LogV1Exception, and ValidateContinue, called before each item, is what halts the run in
 * exit-on-error mode.
 */
using NormeTra.EFDataLayer;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity.Core.EntityClient;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common;
using Jalnora.Common.Exceptions;
using Jalnora.Common.Helpers;
using Jalnora.Common.Helpers.Generics;
using Jalnora.Common.Helpers.Guids;
using Jalnora.Common.Tracing;
using NormeTra.StorageMigrator.Common;
using NormeTra.Common;
using NormeTra.Common.Catalog;
using Jalnora.Udm.Framework;
using Jalnora.Common.Helpers.IO;
using UtilityHelper.Common;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Caching;
using Jalnora.Core;
using NormeTra.StorageMigrator.Interfaces;
using System.Data.Common;
using System.Runtime.InteropServices;

namespace NormeTra.StorageMigrator.Reorgs
{
	/// <summary>
	/// Creates the version 1 schema, moves the DBVERSION row in GXS_Config to 2, and copies
	/// knowledge base history into the activity log. When exitOnFirstError is set, the first
	/// failure while migrating is kept and thrown again before the next item, or after the last.
	/// </summary>
	internal class v1 : IReorg
	{
		#region Members
		private OutputWriter m_writer;
		/// <summary>
		/// When true, item failures are stored instead of traced, and the run stops at the next
		/// ValidateContinue.
		/// </summary>
		private bool m_exit;
		/// <summary>
		/// Holds the last failure stored in exit mode; it is never cleared, so once set, every
		/// later ValidateContinue on this instance throws it.
		/// </summary>
		private Exception m_exception;
		#endregion

		public v1(OutputWriter writer, bool exitOnFirstError)
		{
			m_writer = writer;
			m_exit = exitOnFirstError;
		}

		public OutputWriter Writer
		{
			get
			{
				return m_writer;
			}
		}

		public bool RunReorg()
		{
			// Becomes false when a statement fails only because its object already exists, so a
			// rerun on an existing schema reports false even though the DBVERSION steps below
			// still run.
			bool ok = true;
			try
			{
				Writer.StartSection("RunReorg");

				using (GXserverStorageEntities ctx = new GXserverStorageEntities())
				{
					// The entity context is used only to find the store connection string; all
					// statements run on a separate SqlConnection built from it.
					var sb = new SqlConnectionStringBuilder((ctx.Connection as EntityConnection).StoreConnection.ConnectionString);
					using (SqlConnection sqlConn = new SqlConnection(sb.ConnectionString))
					{
						sqlConn.Open();
						try
						{
							// GetCommands yields lazily, so each statement is produced just before
							// it runs; their order matters because the foreign key and index refer
							// to tables created earlier in the list.
							foreach (var command in GetCommands())
							{
								try
								{
									var sqlCmd = new SqlCommand(command, sqlConn);
									sqlCmd.ExecuteNonQuery();
								}
								catch (SqlException ex)
								{
									// ignore if the constraints or foreign keys are already created.
									// Error 2714: There is already an object named '{0}' in the database.
									// Error 1913: The operation failed because an index or statistics with name '{0}' already exists on table '{1}' .
									if (ex.Number != 2714 && ex.Number != 1913) throw;
									ok = false;
									Writer.AddWarningLine(ex.Message);
								}
								catch (Exception)
								{
									// Any other failure is logged with the statement text and
									// rethrown, which ends the loop and reaches the outer catch
									// that returns false.
									Writer.AddErrorLine(string.Format("There was an error executing: {0}", command));
									throw;
								}
							}
							try
							{
								// Decides whether the old catalog column needs replacing: with no
								// DBVERSION row, or a value such as "1", firstReorg is true; "2"
								// makes it false; a non-numeric value makes int.Parse throw into
								// the catch below.
								var sqlCmd = new SqlCommand("select [Value] from [GXS_Config] where [Key] = 'DBVERSION'", sqlConn);
								var reader = sqlCmd.ExecuteReader();
								// The reader is closed before the later commands run on the same
								// connection.
								bool firstReorg = !reader.Read() || int.Parse(reader[0].ToString()) <= 1;
								reader.Close();
								// The CREATE TABLE for GXS_KBCatalog fails with error 2714 when
								// the table already exists, so an existing table keeps its old
								// AdditionalInfo column until it is dropped and re-added here as
								// varbinary(max); any data in that column is lost.
								if (firstReorg)
								{
									// this change is needed due to incorrect datatype of these columns
									var sqlAltCmd = new SqlCommand("alter table [GXS_KBCatalog] drop column AdditionalInfo", sqlConn);
									sqlAltCmd.ExecuteNonQuery();
									sqlAltCmd = new SqlCommand("alter table [GXS_KBCatalog] add AdditionalInfo varbinary(max)", sqlConn);
									sqlAltCmd.ExecuteNonQuery();

								}
							}
							catch
							{
								Writer.AddErrorLine(string.Format("There was an error performing first reorg", new object[0]));
								throw;
							}

							try
							{
								// Sets DBVERSION to 2 by trying an insert first; SQL Server error
								// 2627 means the primary key on [Key] already holds the row, so it
								// is updated instead, and any other error propagates.
								var sqlInsertCmd = new SqlCommand("insert into [GXS_Config] ([Key],[Value]) values ('DBVERSION',2)", sqlConn);
								sqlInsertCmd.ExecuteNonQuery();
							}
							catch (SqlException ex)
							{
								if(ex.Number != 2627)
								{
									throw;
								}

								var sqlUpdateCmd = new SqlCommand("update [GXS_Config] set [Value] = 2 where [Key] = 'DBVERSION'", sqlConn);
								sqlUpdateCmd.ExecuteNonQuery();
							}
						}
						finally
						{
							if (sqlConn != null)
							{
								sqlConn.Close();
							}
						}
					}
				}
				return ok;
			}
			catch (Exception e)
			{
				// Every failure inside the section, including rethrown statement errors, is
				// reported here and turned into a false result instead of an exception.
				Writer.AddErrorLine("Error running reorg", e);
				return false;
			}
			finally
			{
				Writer.EndSection("RunReorg", ok);
			}
		}

		/// <summary>
		/// Migrates one knowledge base when kbAlias is given, or every catalog entry when it is
		/// null or empty; names are matched case-insensitively through ToLower. Throws before
		/// starting the BL when the catalog is empty or the alias is absent from it.
		/// </summary>
		public void Migrate(string kbAlias)
		{

			var catalog = KBCatalog.GetCatalog();
			if (catalog.Knowledgebases.Count == 0)
			{
				throw new Exception("Catalog is empty");
			}
			if (!string.IsNullOrEmpty(kbAlias) && !catalog.Knowledgebases.Where(k => k.Name.ToLower() == kbAlias.ToLower()).Any())
			{
				throw new Exception(string.Format("KB '{0}' is not present in the catalog file", kbAlias));
			}

			StartBL();
			// Added after StartBL, so output from the BL reaches the writer's target while the
			// knowledge bases are processed.
			CommonServices.Output.AddListener(Writer.Target);

			Stopwatch sw = new Stopwatch();
			sw.Start();
			try
			{
				if (!string.IsNullOrEmpty(kbAlias))
				{
					// Single throws if two catalog entries differ only in letter case, since both
					// match the lowered alias.
					var location = catalog.Knowledgebases.Single(k => k.Name.ToLower() == kbAlias.ToLower()).Location;
					ProcessKnowledgeBase(kbAlias, location, null);
				}
				else
				{
					foreach (var kb in catalog.Knowledgebases)
					{
						ProcessKnowledgeBase(kb.Name, kb.Location, null);
					}
				}
			}
			finally
			{
				sw.Stop();
			}
			// The timing line is written only when processing finished without an exception; the
			// finally above stops the stopwatch either way.
			if (!string.IsNullOrEmpty(kbAlias))
			{
				Writer.AddLine(string.Format("It took {0} secs to migrate '{1}'", sw.Elapsed.TotalSeconds, kbAlias));
			}
			else
			{
				Writer.AddLine(string.Format("It took {0} secs to migrate {1} KBs", sw.Elapsed.TotalSeconds, catalog.Knowledgebases.Count));
			}
		}
		
		/// <summary>
		/// Starts the BL and processes one knowledge base, passing data on to its catalog entry;
		/// unlike Migrate it does not check the catalog or add an output listener.
		/// </summary>
		public void StartBLAndProcessKB(string kbalias, string kbLoacation, byte[] data)
		{
			StartBL();
			ProcessKnowledgeBase(kbalias, kbLoacation, data);
		}

		/// <summary>
		/// Sets the product info, then points the exception and cache managers at
		/// MsBuild.exe.config in the BinGenexus folder beside this assembly's directory, before
		/// Connector.StartBL loads packages from its packages subfolder.
		/// </summary>
		private void StartBL()
		{
			Writer.AddLine("Starting BL...");
			ProductVersionHelper.SetProductInfo(BLManager.Instance.PROD_NAME, BLManager.Instance.PROD_VER_NAME, TypeInformation.GetAttribute<AssemblyInformationalVersionAttribute>(Assembly.GetExecutingAssembly()).InformationalVersion, "");
			string gxLocation = Path.Combine(PathHelper.GetAssemblyDirectory(Assembly.GetExecutingAssembly()), @"..\BinGenexus");
			string packageDir = Path.Combine(gxLocation, "packages");
			string configFile = Path.Combine(gxLocation, "MsBuild.exe.config");
			ExceptionManager.ConfigurationFile = configFile;
			CacheManager.ConfigurationFile = configFile;

			Connector.StartBL(gxLocation, packageDir, false, new WebPackageChooser());
		}

		/// <summary>
		/// Opens the knowledge base single-user and without indexing, and registers it in the
		/// catalog before any of its history; the knowledge base is closed even when a step throws.
		/// </summary>
		private void ProcessKnowledgeBase(string kbAlias, string kbLocation, byte[] data)
		{
			Writer.AddLine(string.Format("Processing Knowledgebase '{0}' @ '{1}'", kbAlias, kbLocation));
			var kbopenoptions = new KnowledgeBase.OpenOptions(kbLocation)
			{
				EnableMultiUser = false,
				AvoidIndexing = true
			};

			KnowledgeBase kb = KnowledgeBase.Open(kbopenoptions);
			try
			{
				AddKBToCatalog(kbAlias, kb.Location, data);
				foreach (KBVersion version in KBVersion.GetAll(kb, true))
				{
					if (!version.Visible) continue;
					if (version.ModelVersion.Type == ModelType.Remote) continue;

					ProcessCommits(kbAlias, version);
					ProcessUpdates(kbAlias, version);
					ProcessCheckouts(kbAlias, version);
				}
				// Catches an error stored while handling the final items, which no later item
				// would otherwise rethrow.
				ValidateContinue();
			}
			finally
			{
				kb.Close();
			}
		}

		/// <summary>
		/// Replays LOCK events in the same way as ProcessUpdates, with the literal "Lock" as extra
		/// info; unlike the other steps it also writes an error line with the item's timestamp when
		/// one fails.
		/// </summary>
		private void ProcessLocks(string kbAlias, KBVersion version)
		{
			Writer.AddLine(string.Format("Processing locks for version '{0}'", version.Name));

			KBModel model = version.ModelVersion;
			var migrated = 0;
			foreach (var item in model.KB.GetEntitiesByModelTypeName(model, typeof(OperationEvent).GUID, StatisticsManager.LOCK.ToString()))
			{
				ValidateContinue();
				try
				{
					OperationEvent evt = new OperationEvent(model);
					Entity.LoadFrom<OperationEvent>(evt, item);

					TraceManager.Debug(string.Format("LOCK - KB:{0}, Model:{1}, Timestamp:{2}", model.KB.Name, model.Id, evt.Timestamp));
					StatisticsManager.RegisterLock(kbAlias, model, GetUserName(evt), Guid.Empty, "Lock", evt.Timestamp);
					migrated++;
				}
				catch (Exception e)
				{
					Writer.AddErrorLine(string.Format("An exception occurred processing lock: {0}", item.Timestamp));
					LogV1Exception(Operation.LOCK, e);
				}
			}
			Writer.AddLine(string.Format("{0} locks were migrated.", migrated));
		}

		private void ProcessCommits(string kbAlias, KBVersion version)
		{
			Writer.AddLine(string.Format("Processing commits for version '{0}...'", version.Name));

			KBModel model = version.ModelVersion;


			var commits = 0;
			// Walks every revision of the model but keeps only commits, so ValidateContinue runs
			// once per commit rather than once per revision.
			foreach (KBVersionRevision rev in KBVersionRevision.GetAllRevisions(model))
			{
				if (rev.Operation != ServerOperations.CommitOperation)
				{
					continue;
				}
				ValidateContinue();
				try
				{
					Guid result = Guid.Empty;
					// Takes the revision name as the item GUID when it parses; an empty or
					// non-GUID name gives Guid.Empty.
					Guid item = string.IsNullOrEmpty(rev.Name) ? Guid.Empty : (!GuidHelper.TryParse(rev.Name, out result) ? Guid.Empty : result);
					TraceManager.Debug(string.Format("COMMIT - KB:{0}, Model:{1}, Timestamp:{2}", model.KB.Name, model.Id, rev.Timestamp));
					// The extra info joins revision id and comment, so id 42 with comment "fix" is
					// stored as "<42>-fix".
					StatisticsManager.RegisterCommit(kbAlias, model, rev.RevisionUser.Name, item, string.Format("<{0}>-{1}",rev.Id, rev.Comment), rev.Timestamp);
					commits++;
				}
				catch (Exception e)
				{
					LogV1Exception(Operation.COMMIT, e);
				}
			}
			Writer.AddLine(string.Format("{0} commits were migrated.", commits));
		}

		private void ProcessUpdates(string kbAlias, KBVersion version)
		{
			Writer.AddLine(string.Format("Processing updates for version '{0}'", version.Name));

			KBModel model = version.ModelVersion;
			var migrated = 0;
			// Loads each stored OperationEvent of the UPDATE type for this model; the counter
			// rises only when registration succeeds, so the reported count leaves out failed
			// items.
			foreach (var item in model.KB.GetEntitiesByModelTypeName(model, typeof(OperationEvent).GUID, StatisticsManager.UPDATE.ToString()))
			{
				ValidateContinue();
				try
				{
					OperationEvent evt = new OperationEvent(model);
					Entity.LoadFrom<OperationEvent>(evt, item);

					TraceManager.Debug(string.Format("UPDATE - KB:{0}, Model:{1}, Timestamp:{2}", model.KB.Name, model.Id, evt.Timestamp));
					StatisticsManager.RegisterUpdate(kbAlias, model, GetUserName(evt), Guid.Empty, evt.Timestamp);
					migrated++;
				}
				catch (Exception e)
				{
					LogV1Exception(Operation.UPDATE, e);
				}
			}
			Writer.AddLine(string.Format("{0} updates were migrated.", migrated));
		}

		private void ProcessCheckouts(string kbAlias, KBVersion version)
		{
			Writer.AddLine(string.Format("Processing checkouts for version '{0}'", version.Name));

			KBModel model = version.ModelVersion;
			var migrated = 0;
			foreach (var item in model.KB.GetEntitiesByModelTypeName(model, typeof(OperationEvent).GUID, StatisticsManager.CHECKOUT.ToString()))
			{
				ValidateContinue();
				try
				{
					OperationEvent evt = new OperationEvent(model);
					Entity.LoadFrom<OperationEvent>(evt, item);

					TraceManager.Debug(string.Format("CHECKOUT - KB:{0}, Model:{1}, Timestamp:{2}", model.KB.Name, model.Id, evt.Timestamp));
					StatisticsManager.RegisterCheckout(kbAlias, model, GetUserName(evt), Guid.Empty, evt.Timestamp);
					migrated++;
				}
				catch (Exception e)
				{
					LogV1Exception(Operation.CHECKOUT, e);
				}
			}
			Writer.AddLine(string.Format("{0} checkouts were migrated.", migrated));
		}

		private void AddKBToCatalog(string kbAlias, string location, byte[] data)
		{
			Writer.AddLine(string.Format("Adding '{0}' to the catalog table", kbAlias));
			// Checks for a stored error first, so no catalog entry is added once exit mode has
			// caught a failure.
			ValidateContinue();

			KBCatalogService.Add(new KBCatalogEntry(kbAlias, location, data));
		}

		/// <summary>
		/// In exit mode this only stores the exception, overwriting any earlier one, and traces
		/// nothing; otherwise it traces it and then each inner exception in turn, so an exception
		/// wrapping one inner exception gives two trace entries.
		/// </summary>
		private void LogV1Exception(Operation operation, Exception ex)
		{
			if (m_exit)
			{
				m_exception = ex;
				return;
			}
			TraceManager.Error(string.Format("ERROR while on '{0}'.", operation), ex);
			if (ex.InnerException != null)
			{
				LogV1Exception(operation, ex.InnerException);
			}
		}

		/// <summary>
		/// Labels the trace message written by LogV1Exception with the step that failed.
		/// </summary>
		enum Operation
		{
			COMMIT,
			UPDATE,
			CHECKOUT,
			ADDTOCATALOG,
			LOCK
		}

		private string GetUserName(OperationEvent oper)
		{
			// Events without an operation user are recorded under "Anonymous".
			string userName = "Anonymous";
			if (oper.OperationUser != null)
			{
				userName = oper.OperationUser.Name;
			}
			return userName;
		}

		/// <summary>
		/// Rethrows the stored failure only in exit mode; in the other mode failures are traced and
		/// processing goes on.
		/// </summary>
		private void ValidateContinue()
		{
			if (m_exit && m_exception != null)
				throw m_exception;
		}

		/// <summary>
		/// Statements come in this order: the five tables, the foreign key from GXS_ActivityLog to
		/// GXS_KBCatalog, then the index on GXS_KBCatalog.Active. Rerunning them on an existing
		/// schema yields error 2714 for the tables and the constraint and 1913 for the index, which
		/// RunReorg tolerates.
		/// </summary>
		public IEnumerable<string> GetCommands()
		{
			yield return @"CREATE TABLE [dbo].[GXS_ActiveInstances](
	[ClientInstance] [uniqueidentifier] NOT NULL,
	[Active] [bit] NOT NULL,
 CONSTRAINT [PK_GXS_ActiveInstances] PRIMARY KEY CLUSTERED 
(
	[ClientInstance] ASC
)WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY]
) ON [PRIMARY]";
			yield return @"CREATE TABLE [dbo].[GXS_OutputMessages](
	[ClientInstance] [uniqueidentifier] NOT NULL,
	[Guid] [uniqueidentifier] NOT NULL,
	[Timestamp] [datetime] NOT NULL,
	[Type] [int] NOT NULL,
	[Text] [nvarchar](max) NOT NULL,
	[AdditionalInfo] [nvarchar](max) NULL,
 CONSTRAINT [PK_GXS_OutputMessages] PRIMARY KEY CLUSTERED 
(
	[ClientInstance] ASC,
	[Guid] ASC,
	[Timestamp] ASC
)WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY]
) ON [PRIMARY]";
			yield return @"CREATE TABLE [dbo].[GXS_KBCatalog](
	[KBAlias] [nvarchar](256) NOT NULL,
	[KBLocation] [nvarchar](256) NOT NULL,
	[AdditionalInfo]  [varbinary](MAX) NULL,
	[Active] [bit] NOT NULL,
 CONSTRAINT [PK_GXS_KBCatalog] PRIMARY KEY CLUSTERED 
(
	[KBAlias] ASC
)WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY]
) ON [PRIMARY]";
			yield return @"CREATE TABLE [dbo].[GXS_Config](
	[Key] [nvarchar](256) NOT NULL,
	[Value] [nvarchar](max) NOT NULL,
	[AdditionalInfo] [nvarchar](max) NULL,
 CONSTRAINT [PK_GXS_Config] PRIMARY KEY CLUSTERED 
(
	[Key] ASC
)WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY]
) ON [PRIMARY]";
			// The key combines alias, model, timestamp and activity type, so two activities of the
			// same type on the same model at the same datetime collide.
			yield return @"CREATE TABLE [dbo].[GXS_ActivityLog](
	[KBAlias] [nvarchar](256) NOT NULL,
	[ModelId] [int] NOT NULL,
	[Timestamp] [datetime] NOT NULL,
	[Activity] [int] NOT NULL,
	[User] [nvarchar](256) NOT NULL,
	[ClientInstance] [uniqueidentifier] NOT NULL,
	[AdditionalInfo] [nvarchar](max) NULL,
 CONSTRAINT [PK_GXS_ActivityLog] PRIMARY KEY CLUSTERED 
(
	[KBAlias] ASC,
	[ModelId] ASC,
	[Timestamp] ASC,
	[Activity] ASC
)WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY]
) ON [PRIMARY]";
			// Added WITH NOCHECK, so existing rows are not validated, and the next statement
			// disables the constraint so later inserts are not checked against GXS_KBCatalog
			// either.
			yield return @"ALTER TABLE [dbo].[GXS_ActivityLog]  WITH NOCHECK ADD  CONSTRAINT [GXS_KBCatalogGXS_ActivityLog] FOREIGN KEY([KBAlias])
REFERENCES [dbo].[GXS_KBCatalog] ([KBAlias])
NOT FOR REPLICATION";
			yield return @"ALTER TABLE [dbo].[GXS_ActivityLog] NOCHECK CONSTRAINT [GXS_KBCatalogGXS_ActivityLog]";
			yield return @"CREATE NONCLUSTERED INDEX [ActiveKBs] ON [dbo].[GXS_KBCatalog] 
(
	[Active] ASC
)WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, SORT_IN_TEMPDB = OFF, IGNORE_DUP_KEY = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY]";
		}
	}
}
