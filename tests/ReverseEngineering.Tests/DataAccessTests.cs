/*
 * Tests that run MetadataWriter over an ODBC data source and check what it writes or reports. The
 * test class registers itself as a listener on the process-wide DBEventsHandler.Instance, so each
 * error message is appended to its own list. One test reads a working data source, converts the
 * file and checks its transactions and keys. Another uses an unknown data source and expects one
 * error and no file. A third round-trips a password through the encrypter and decrypter.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Jalnora.ReverseEngineering.Core;
using Jalnora.ReverseEngineering.Core.GX;
using Jalnora.ReverseEngineering.Data;
using Jalnora.ReverseEngineering.Data.Runtime;
using Xunit;

namespace ReverseEngineering.Tests
{
	/// <summary>
	/// The data access (110) over ODBC: the MariaDB database re_shop through the DSN re_shop
	/// (user re, password re) that .ci/run sets up.
	/// </summary>
	public class DataAccessTests : IDBListener
	{
		/// <summary>
		/// Filled by both HandleError overloads. The tests expect it to be empty on success and to
		/// hold exactly one entry on failure.
		/// </summary>
		private readonly List<string> errors = new List<string>();

		/// <summary>
		/// Only the data source name varies, so the success and missing-source tests differ in that
		/// alone.
		/// </summary>
		private static ConnectionInfo Shop(string datasource)
		{
			ConnectionInfo connInfo = new ConnectionInfo();
			connInfo.ConnectionDBMS = "MySQL";
			connInfo.ConnectionType = "ODBC";
			connInfo.ODBCMechanism = "Datasource";
			connInfo.Datasource = datasource;
			connInfo.Database = "re_shop";
			connInfo.Username = "re";
			connInfo.Password = "re";
			return connInfo;
		}

		[Fact]
		public void MariaDbTablesReadThroughOdbcBecomeTransactions()
		{
			// The "N" format gives 32 hex digits without hyphens, so each run writes its own file
			// name and repeated runs do not collide.
			string path = Path.Combine(Path.GetTempPath(), "re-shop-" + Guid.NewGuid().ToString("N") + ".xml");
			// Registered before WriteMetadata so that connection errors land in errors.
			DBEventsHandler.Instance.AddListener(this);
			try
			{
				new MetadataWriter(Shop("re_shop")).WriteMetadata(path);
				// Checked before Convert, so a connection failure shows as its message here rather
				// than as a later conversion failure.
				Assert.Empty(errors);

				DVGSystemClass system = EngineTests.Convert(path);
				GXTransaction invoice = EngineTests.Transaction(system, "invoice");
				Assert.NotNull(EngineTests.Transaction(system, "customer"));
				Assert.True(EngineTests.Attribute(invoice, "InvoiceId").IsPrimaryKey);
				Assert.True(EngineTests.Attribute(invoice, "CustomerId").IsForeignKey);
			}
			finally
			{
				// The handler is shared by the process, so the listener is removed even when an
				// assertion throws.
				DBEventsHandler.Instance.RemoveListener(this);
				File.Delete(path);
			}
		}

		[Fact]
		public void MissingDsnIsReportedToTheListenersAndNoFileIsWritten()
		{
			string path = Path.Combine(Path.GetTempPath(), "re-missing-" + Guid.NewGuid().ToString("N") + ".xml");
			DBEventsHandler.Instance.AddListener(this);
			try
			{
				new MetadataWriter(Shop("no_such_dsn")).WriteMetadata(path);

				// Assert.Single fails unless there is exactly one message, and returns it.
				string error = Assert.Single(errors);
				Assert.StartsWith("Error connecting to the database: ", error);
				Assert.Contains("IM002", error); // ODBC: data source name not found
				Assert.False(File.Exists(path));
			}
			finally
			{
				DBEventsHandler.Instance.RemoveListener(this);
			}
		}

		/// <summary>
		/// A password with accents, encrypted here, reads back the same through the common decrypter of the same cipher.
		/// </summary>
		[Fact]
		public void EncryptedPasswordWithAccentsDecryptsToTheSameText()
		{
			Assert.Equal("Contrase\u00f1a", Jalnora.Common.Security.Data.Decrypter.Decrypt(Jalnora.ReverseEngineering.Data.Security.Encrypter.Encrypt("Contrase\u00f1a", true), true));
		}

		/// <summary>
		/// The progress callbacks are left empty; only the errors are checked.
		/// </summary>
		public void StartActivity() { }
		public void UpdateObjectsQuantity(int objsQty) { }
		public void NotifyAboutObject(string message) { }
		public void StopActivity() { }
		public void HandleError(string errorMessage) { errors.Add(errorMessage); }
		public void HandleError(string errorMessage, Exception innerException) { errors.Add(errorMessage); }
	}
}
