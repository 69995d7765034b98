using System;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml;
using NormeTra.Common.Catalog;
using NormeTra.EFDataLayer;
using SqlServerStandIn;
using Xunit;

namespace NormeTra.Tests
{
	/// <summary>
	/// The team server's storage, made by StorageMigrator's v1 reorg (valsavia.exe) on the SQL Server stand-in,
	/// started in this process on 127.0.0.1 over MariaDB.
	/// </summary>
	public sealed class ServerStorage : IDisposable
	{
		private const string Database = "GXserverStorage_Test";
		private readonly TdsServer m_Server;

		public ServerStorage()
		{
			m_Server = TdsServer.Start(0, TdsServer.DefaultMySql);
			OnOwnThread(() =>
			{
				using (SqlConnection connection = new SqlConnection(Master))
				{
					connection.Open();
					new SqlCommand("IF DB_ID('" + Database + "') IS NOT NULL DROP DATABASE [" + Database + "]", connection).ExecuteNonQuery();
					new SqlCommand("CREATE DATABASE [" + Database + "]", connection).ExecuteNonQuery();
				}

				// StorageMigrator reads the storage's connection string from its .config.
				string config = Path.Combine(Folder, "valsavia.exe.config");
				XmlDocument doc = new XmlDocument();
				doc.Load(config);
				((XmlElement)doc.SelectSingleNode("/configuration/connectionStrings/add[@name='GXserverStorageEntities']")).SetAttribute("connectionString", Master + ";Initial Catalog=" + Database);
				doc.Save(config);
				ToolsTests.Run("valsavia.exe", "", out MigratorOutput);
				GXserverStorageEntities.ConnectionString = Master + ";Initial Catalog=" + Database;
			});
		}

		public string MigratorOutput;

		public static string Folder
		{
			get { return Path.GetDirectoryName(typeof(ServerStorage).Assembly.Location); }
		}

		public int Port
		{
			get { return m_Server.Port; }
		}

		public string Master
		{
			get { return string.Format("Data Source=127.0.0.1,{0};User Id=sqlserver;Password=sqlserver", m_Server.Port); }
		}

		/// <summary>
		/// Under Mono a pool thread that ran another test can keep a completed ambient transaction scope, which
		/// SqlClient then refuses: the storage is used from a thread of its own.
		/// </summary>
		public static void OnOwnThread(Action action)
		{
			Exception failure = null;
			Thread thread = new Thread(() =>
			{
				try { action(); }
				catch (Exception e) { failure = e; }
			});
			thread.Start();
			thread.Join();
			if (failure != null)
				System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(failure).Throw();
		}

		public void Dispose()
		{
			OnOwnThread(() =>
			{
				using (SqlConnection connection = new SqlConnection(Master))
				{
					connection.Open();
					new SqlCommand("DROP DATABASE [" + Database + "]", connection).ExecuteNonQuery();
				}
			});
			m_Server.Stop();
		}
	}

	/// <summary>
	/// The tests on the storage share one (its database has one name).
	/// </summary>
	[CollectionDefinition("Server storage")]
	public class ServerStorageCollection : ICollectionFixture<ServerStorage>
	{
	}

	[Collection("Server storage")]
	public class StorageTests
	{
		private readonly ServerStorage m_Storage;

		public StorageTests(ServerStorage storage)
		{
			m_Storage = storage;
		}

		[Fact]
		public void TheCatalogueKeepsHostedKnowledgeBasesInTheStorage()
		{
			Assert.Contains("=== Section RunReorg ended successfully ===", m_Storage.MigratorOutput);
			ServerStorage.OnOwnThread(() =>
			{
				KBCatalogService.Add(new KBCatalogEntry("Demo", "/tmp/demo", new byte[] { 1, 2, 3 }));
				KBCatalogService.Add(new KBCatalogEntry("Other", "/tmp/other", null));

				KBCatalogEntry demo = KBCatalogService.GetByName("Demo");
				Assert.Equal("/tmp/demo", demo.Location);
				Assert.Equal(new byte[] { 1, 2, 3 }, demo.AdditionInfo);
				Assert.Contains("Other", KBCatalogService.Entries.Select(e => e.Name));

				KBCatalogService.SetKBInactive("/tmp/other");
				Assert.False(KBCatalogService.ContainsName("Other"));
				Assert.True(KBCatalogService.ContainsLocation("/tmp/demo"));
			});
		}

		/// <summary>
		/// A file catalogue keeps the entries of the catalogue it includes, and saves an addition to itself.
		/// </summary>
		[Fact]
		public void TheFileCatalogueKeepsItsInclude()
		{
			string folder = Path.Combine(Path.GetTempPath(), "catalog_" + Guid.NewGuid().ToString("N"));
			string main = Path.Combine(folder, "KbCatalog.xml"), included = Path.Combine(folder, "Included.xml");
			Directory.CreateDirectory(folder);
			File.WriteAllText(included, "<knowledgebases><knowledgebase><name>Sales</name><location>/tmp/sales</location></knowledgebase></knowledgebases>");
			File.WriteAllText(main, "<knowledgebases><Include>" + included + "</Include></knowledgebases>");
			try
			{
				FileCatalogManager catalog = new FileCatalogManager();
				catalog.LoadCatalog(main);
				catalog.Add(new KBCatalogEntry("Other", "/tmp/other", null));

				Assert.True(catalog.ContainsLocation("/tmp/sales"));
				Assert.Contains("/tmp/other", File.ReadAllText(main));
				Assert.DoesNotContain("/tmp/other", File.ReadAllText(included));
			}
			finally
			{
				Directory.Delete(folder, true);
			}
		}

		/// <summary>
		/// An export of an alias that is not in the catalogue fails, and valsavia's exit code says so.
		/// </summary>
		[Fact]
		public void AFailedExportEndsWithAnErrorExitCode()
		{
			string output;
			int exitCode = ToolsTests.Run("valsavia.exe", "-e -kb Missing", out output);

			Assert.Contains("Invalid KBAlias: Missing", output);
			Assert.Equal(255, exitCode & 0xff);
		}

		/// <summary>
		/// The migration of the catalogued knowledge bases starts the business layer behind the licence check, which
		/// refuses: it stops with the licence's error.
		/// </summary>
		[Fact]
		public void TheMigrationStopsAtTheLicence()
		{
			string catalog = Path.GetFullPath(Path.Combine(ServerStorage.Folder, "../../KBCatalog.xml"));
			File.WriteAllText(catalog, "<knowledgebases><knowledgebase><name>Sales</name><location>/tmp/part42_sales</location></knowledgebase></knowledgebases>");
			try
			{
				string output;
				ToolsTests.Run("valsavia.exe", "", out output);

				Assert.Contains("Starting BL...", output);
				Assert.Contains("Error:The protection library is not available", output);
			}
			finally
			{
				File.Delete(catalog);
			}
		}
	}
}
