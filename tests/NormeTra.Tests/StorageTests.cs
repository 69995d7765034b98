using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Xml;
using NormeTra.Common.Catalog;
using NormeTra.EFDataLayer;
using SqlServerStandIn;
using Xunit;

namespace NormeTra.Tests
{
	/// <summary>
	/// The team server's storage: made by StorageMigrator's v1 reorg on the SQL Server stand-in (on MariaDB),
	/// then used by the server's catalogue (KBCatalogService over DBCatalogManager and the Entity Framework model).
	/// </summary>
	public class StorageTests
	{
		private const string Database = "GXserverStorage_Test";

		[Fact]
		public void TheCatalogueKeepsHostedKnowledgeBasesInTheStorage()
		{
			// On a thread of its own: under Mono a pool thread that ran another test can keep a completed
			// ambient transaction scope, which SqlClient then refuses.
			System.Exception failure = null;
			System.Threading.Thread thread = new System.Threading.Thread(() =>
			{
				try { UseTheStorage(); }
				catch (System.Exception e) { failure = e; }
			});
			thread.Start();
			thread.Join();
			if (failure != null)
				System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(failure).Throw();
		}

		private static void UseTheStorage()
		{
			TdsServer server = TdsServer.Start(0, TdsServer.DefaultMySql);
			try
			{
				string master = string.Format("Data Source=127.0.0.1,{0};User Id=sqlserver;Password=sqlserver", server.Port);
				using (SqlConnection connection = new SqlConnection(master))
				{
					connection.Open();
					new SqlCommand("IF DB_ID('" + Database + "') IS NOT NULL DROP DATABASE [" + Database + "]", connection).ExecuteNonQuery();
					new SqlCommand("CREATE DATABASE [" + Database + "]", connection).ExecuteNonQuery();
				}
				string storage = master + ";Initial Catalog=" + Database;

				// StorageMigrator reads the storage's connection string from its .config.
				string config = Path.Combine(Path.GetDirectoryName(typeof(StorageTests).Assembly.Location), "valsavia.exe.config");
				XmlDocument doc = new XmlDocument();
				doc.Load(config);
				((XmlElement)doc.SelectSingleNode("/configuration/connectionStrings/add[@name='GXserverStorageEntities']")).SetAttribute("connectionString", storage);
				doc.Save(config);
				string output;
				ToolsTests.Run("valsavia.exe", "", out output);
				Assert.Contains("=== Section RunReorg ended successfully ===", output);

				GXserverStorageEntities.ConnectionString = storage;
				KBCatalogService.Add(new KBCatalogEntry("Demo", "/tmp/demo", new byte[] { 1, 2, 3 }));
				KBCatalogService.Add(new KBCatalogEntry("Other", "/tmp/other", null));

				KBCatalogEntry demo = KBCatalogService.GetByName("Demo");
				Assert.Equal("/tmp/demo", demo.Location);
				Assert.Equal(new byte[] { 1, 2, 3 }, demo.AdditionInfo);
				Assert.Equal(new[] { "Demo", "Other" }, KBCatalogService.Entries.Select(e => e.Name).OrderBy(n => n).ToArray());

				KBCatalogService.SetKBInactive("/tmp/other");
				Assert.False(KBCatalogService.ContainsName("Other"));
				Assert.True(KBCatalogService.ContainsLocation("/tmp/demo"));
			}
			finally
			{
				server.Stop();
			}
		}
	}
}
