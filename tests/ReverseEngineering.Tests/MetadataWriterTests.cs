/*
 * Builds a database catalog in memory, writes it to a metadata file with MetadataWriter, and reads
 * that file back through EngineTests.Convert to check the transactions it yields. The catalog is a
 * DataSet with the tables Tables, Attributes, PrimaryKeys and ForeignKeys. The Table helper fills
 * each of these from rows of values given positionally against a list of column names. The
 * temporary file is deleted in finally.
 */
using System;
using System.IO;
using Jalnora.ReverseEngineering.Core;
using Jalnora.ReverseEngineering.Core.GX;
using Jalnora.ReverseEngineering.Data;
using Jalnora.ReverseEngineering.Data.Database;
using Xunit;

namespace ReverseEngineering.Tests
{
	/// <summary>
	/// The metadata file as 110 writes it from a catalog and 109 reads it back.
	/// </summary>
	public class MetadataWriterTests
	{
		/// <summary>
		/// Pairs values[i] with columns[i]. A row with fewer values than there are columns throws
		/// IndexOutOfRangeException, extra values are ignored, and passing no rows gives an empty
		/// table.
		/// </summary>
		private static DataTable Table(string name, string[] columns, params object[][] rows)
		{
			DataTable table = new DataTable(name);
			foreach (object[] values in rows)
			{
				DataRow row = new DataRow();
				for (int i = 0; i < columns.Length; i++)
					row.AddColumn(columns[i], values[i]);
				table.Rows.Add(row);
			}
			return table;
		}

		[Fact]
		public void TwoColumnForeignKeyIsOneRelationToTheReferencedTable()
		{
			// Each attribute row below supplies its values in this column order. For example, the
			// first row holds schema shop, table orders, column OrderYear, ATTNULL "NO", type int,
			// length 10, an empty description, autonumber 0, scale 0 and position 1.
			string[] attributeColumns = { "OBJSCHEMA", "OBJNAME", "ATTNAME", "ATTNULL", "ATTTYPE", "ATTLENGTH", "ATTDSC", "ATTAUTONUM", "ATTSCALE", "ATTPOS" };
			DataSet catalog = new DataSet();
			catalog.Tables.Add(Table("Tables", new[] { "TBLNAME", "TBLSCHEMA", "TBLDSC" },
				new object[] { "orders", "shop", "" }, new object[] { "orderline", "shop", "" }));
			catalog.Tables.Add(Table("Attributes", attributeColumns,
				new object[] { "shop", "orders", "OrderYear", "NO", "int", 10, "", 0, 0, 1 },
				new object[] { "shop", "orders", "OrderNumber", "NO", "int", 10, "", 0, 0, 2 },
				new object[] { "shop", "orderline", "OrderYear", "NO", "int", 10, "", 0, 0, 1 },
				new object[] { "shop", "orderline", "OrderNumber", "NO", "int", 10, "", 0, 0, 2 },
				new object[] { "shop", "orderline", "LineNumber", "NO", "int", 10, "", 0, 0, 3 }));
			// orders gets a two-column key (OrderYear, OrderNumber), and orderline extends it with
			// LineNumber into a three-column key.
			catalog.Tables.Add(Table("PrimaryKeys", new[] { "TBLSCHEMA", "TBLNAME", "ATTNAME" },
				new object[] { "shop", "orders", "OrderYear" }, new object[] { "shop", "orders", "OrderNumber" },
				new object[] { "shop", "orderline", "OrderYear" }, new object[] { "shop", "orderline", "OrderNumber" },
				new object[] { "shop", "orderline", "LineNumber" }));
			// Both rows share the FKID FK_line_order, which marks them as the two columns of one
			// foreign key, not two separate ones.
			catalog.Tables.Add(Table("ForeignKeys", new[] { "TBLSCHEMA", "TBLNAME", "ATTNAME", "FKTBLSCHEMA", "FKTBLNAME", "FKATTNAME", "FKID" },
				new object[] { "shop", "orderline", "OrderYear", "shop", "orders", "OrderYear", "FK_line_order" },
				new object[] { "shop", "orderline", "OrderNumber", "shop", "orders", "OrderNumber", "FK_line_order" }));
			ConnectionInfo connInfo = new ConnectionInfo();
			connInfo.ConnectionDBMS = "MySQL";
			connInfo.Database = "shop";
			string path = Path.Combine(Path.GetTempPath(), "re-orders-" + Guid.NewGuid().ToString("N") + ".xml");
			try
			{
				// The file is written under the MySQL DBMS name and then read by the same path the
				// engine uses for any metadata file.
				new MetadataWriter(catalog, connInfo).WriteMetadata(path);

				DVGSystemClass system = EngineTests.Convert(path);
				GXTransaction orders = EngineTests.Transaction(system, "orders");
				Assert.NotNull(orders);
				Assert.True(EngineTests.Attribute(orders, "OrderYear").IsPrimaryKey);
				Assert.True(EngineTests.Attribute(orders, "OrderNumber").IsPrimaryKey);
				GXTransaction lines = EngineTests.Transaction(system, "orderline");
				Assert.True(EngineTests.Attribute(lines, "OrderYear").IsForeignKey);
				Assert.True(EngineTests.Attribute(lines, "OrderNumber").IsForeignKey);
				// LineNumber belongs to orderline's key but is not in the foreign key, so it must
				// not be flagged.
				Assert.False(EngineTests.Attribute(lines, "LineNumber").IsForeignKey);
				// Both columns of the key are one relation to the orders table.
				Assert.Single(lines.BaseTable.SuperordTables);
			}
			finally
			{
				File.Delete(path);
			}
		}
	}
}
