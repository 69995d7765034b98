/*
 * Runs the reverse-engineering engine from start to end on a metadata XML file and checks the
 * transactions and attributes it builds. Convert loads the file, selects every database object,
 * analyzes and converts it, all on the shared DVGSystemClass.Instance, so each run resets that
 * object first. Transaction and Attribute then look up results by exact name and return null when
 * nothing matches. Tests that need unusual input write a uniquely named temporary file and delete
 * it in finally. The recent-file test saves the real recent file's content and puts it back
 * afterwards.
 */
using System;
using System.IO;
using System.Xml;
using Jalnora.ReverseEngineering.Core;
using Jalnora.ReverseEngineering.Core.DB;
using Jalnora.ReverseEngineering.Core.GX;
using Xunit;

namespace ReverseEngineering.Tests
{
	/// <summary>
	/// The engine (109) from a metadata file to transactions and attributes, in memory.
	/// </summary>
	public class EngineTests
	{
		/// <summary>
		/// Loads a metadata file, selects every object, analyzes and converts: the engine's
		/// SyneNor then holds the generated objects.
		/// </summary>
		internal static DVGSystemClass Convert(string metadataPath)
		{
			DVGSystemClass system = DVGSystemClass.Instance;
			// The instance is a singleton that MetadataWriterTests uses too, so the reset comes
			// before the new path is set, and each conversion starts from the state ResetSituation
			// leaves rather than from the previous test's objects.
			system.ResetSituation();
			system.MetadataPath = metadataPath;
			system.LoadMetadata();
			// Every loaded object is selected, so Analyze and ConvertMetadata see the whole file
			// and nothing is filtered out.
			foreach (DBObject dbObject in system.DBObjects)
				system.SelectedObjects.Add(dbObject);
			// Analyze runs before ConvertMetadata, and the converted objects are read from SyneNor
			// only after both have run.
			system.Analyze();
			system.ConvertMetadata();
			return system;
		}

		/// <summary>
		/// A linear scan that returns the first transaction whose name matches exactly, using
		/// ordinal and case-sensitive ==, or null when there is none.
		/// </summary>
		internal static GXTransaction Transaction(DVGSystemClass system, string name)
		{
			foreach (GXObject gxObject in system.SyneNor)
				if (gxObject is GXTransaction && gxObject.Name == name)
					return (GXTransaction)gxObject;
			return null;
		}

		/// <summary>
		/// Searches only the attributes of the transaction's base table. A null transaction throws
		/// NullReferenceException here, so a missing transaction fails the test at this point.
		/// </summary>
		internal static GXAttribute Attribute(GXTransaction transaction, string name)
		{
			foreach (GXAttribute attribute in transaction.BaseTable.Attributes)
				if (attribute.Name == name)
					return attribute;
			return null;
		}

		[Fact]
		public void TwoRelatedTablesBecomeTransactionsWithTheirKeysAndAttributes()
		{
			// The fixture is read from a Data folder next to the test assembly, so it has to be
			// copied to the output directory.
			DVGSystemClass system = Convert(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "shop.metadata.xml"));

			GXTransaction customer = Transaction(system, "customer");
			GXTransaction invoice = Transaction(system, "invoice");
			Assert.NotNull(customer);
			Assert.NotNull(invoice);
			Assert.Equal(3, customer.BaseTable.Attributes.Count);
			Assert.Equal(4, invoice.BaseTable.Attributes.Count);

			GXAttribute customerId = Attribute(customer, "CustomerId");
			Assert.True(customerId.IsPrimaryKey);
			// The key column of the fixture comes out both as the primary key and as autonumbered.
			Assert.True(customerId.Autonumber);
			Assert.Equal("Numeric", customerId.DataType.Type);
			Assert.Equal("ShortVarChar", Attribute(customer, "CustomerName").DataType.Type);
			Assert.Equal(40, Attribute(customer, "CustomerName").DataType.Length);
			Assert.Equal("Customer Name", Attribute(customer, "CustomerName").Description);

			Assert.True(Attribute(invoice, "InvoiceId").IsPrimaryKey);
			// In invoice, CustomerId is the column that refers to customer: it is a foreign key,
			// not part of invoice's own key.
			GXAttribute reference = Attribute(invoice, "CustomerId");
			Assert.False(reference.IsPrimaryKey);
			Assert.True(reference.IsForeignKey);
			Assert.Equal(2, Attribute(invoice, "InvoiceTotal").DataType.Decimals);
			Assert.Equal("TimeDate", Attribute(invoice, "InvoiceDate").DataType.Type);
			// The single relation from invoice to customer gives exactly one superordinate table.
			Assert.Single(invoice.BaseTable.SuperordTables);
		}

		[Fact]
		public void EnumColumnBecomesAnEnumeratedAttributeWithItsValues()
		{
			DVGSystemClass system = Convert(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "shop.metadata.xml"));

			GXAttribute kind = Attribute(Transaction(system, "customer"), "CustomerKind");
			Assert.True(kind.Enumerated);
			// Compared as an ordered array, so the enum values must come out in the order the
			// column declares them.
			Assert.Equal(new object[] { "retail", "wholesale" }, kind.EnumValues.ToArray());
		}

		[Fact]
		public void SqlServerTinyintIsLimitedTo0Through255()
		{
			// The GUID in "N" format (32 hex digits, no hyphens) keeps concurrent runs from
			// writing the same temporary file.
			string path = Path.Combine(Path.GetTempPath(), "re-tinyint-" + Guid.NewGuid().ToString("N") + ".xml");
			File.WriteAllText(path,
				"<Metadata><Info><DBMS>SQL Server</DBMS><Database>d</Database><ODBCDatasource /></Info><Tables><Table>" +
				"<Name>Level</Name><Schema>dbo</Schema><Attributes>" +
				"<Attribute><Name>LevelId</Name><Type>int</Type><Length>4</Length><Decimals>0</Decimals><IsPrimaryKey>True</IsPrimaryKey><AllowNulls>False</AllowNulls><Position>1</Position></Attribute>" +
				"<Attribute><Name>LevelRank</Name><Type>tinyint</Type><Length>1</Length><Decimals>0</Decimals><IsPrimaryKey>False</IsPrimaryKey><AllowNulls>False</AllowNulls><Position>2</Position></Attribute>" +
				"</Attributes><ForeignKeys /><Indexes /></Table></Tables><Views /></Metadata>");
			try
			{
				DVGSystemClass system = Convert(path);

				GXAttribute rank = Attribute(Transaction(system, "Level"), "LevelRank");
				Assert.Equal("Numeric", rank.DataType.Type);
				// The tinyint column becomes Numeric limited to the range 0 to 255.
				Assert.Equal("0:255", rank.ValueRange);
			}
			finally
			{
				File.Delete(path);
			}
		}

		[Fact]
		public void MetadataFileThatBreaksOffInItsTablesIsReportedNotLoadedInPart()
		{
			string whole = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "shop.metadata.xml"));
			string path = Path.Combine(Path.GetTempPath(), "re-cut-" + Guid.NewGuid().ToString("N") + ".xml");
			// Cuts the text just before the invoice table's name, so the XML ends inside Tables
			// with its elements left open. If the fixture lacked that text, IndexOf would return
			// -1 and Substring would throw ArgumentOutOfRangeException.
			File.WriteAllText(path, whole.Substring(0, whole.IndexOf("<Name>invoice</Name>")));
			try
			{
				DVGSystemClass system = DVGSystemClass.Instance;
				system.ResetSituation();
				system.MetadataPath = path;
				// A broken file raises XmlException from LoadMetadata instead of loading only the
				// customer table.
				Assert.Throws<XmlException>(() => system.LoadMetadata());
			}
			finally
			{
				File.Delete(path);
			}
		}

		[Fact]
		public void HalfWrittenRecentFileKeepsTheEntriesBeforeTheBreak()
		{
			// This is the application's real recent-file path, which is why its content is saved
			// here and restored in finally.
			string path = DVGSystemClass.Instance.FilesManager.RecentFilePath;
			string saved = File.Exists(path) ? File.ReadAllText(path) : null;
			// The document stops after one FileName and never closes Metadatas or Recent.
			File.WriteAllText(path, "<?xml version=\"1.0\" encoding=\"utf-8\"?><Recent><Metadatas><FileName>shop.xml</FileName>");
			try
			{
				// A new FileSystemManager reads the file. Of the broken list it keeps only the
				// entry that was complete before the break.
				Assert.Equal(new object[] { "shop.xml" }, new FileSystemManager().RecentMetadatas.ToArray());
			}
			finally
			{
				// saved is null only when no recent file existed, so the file is deleted instead
				// of rewritten.
				if (saved == null)
					File.Delete(path);
				else
					File.WriteAllText(path, saved);
			}
		}
	}
}
