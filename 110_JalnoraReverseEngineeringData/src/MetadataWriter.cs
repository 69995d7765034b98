/*
 * Produces one XML metadata file from a catalog DataSet, which is either given or read at once
 * through DBConnection. WriteMetadata writes the Info block, then each table with its columns,
 * foreign keys and indexes, then each view with its columns. The helper methods all write into the
 * shared writer field and find their rows in the DataSet by schema and object name. The table and
 * column names they read (TBLNAME, ATTNAME, FKID and so on) are the aliases that the query
 * providers' catalog queries produce.
 */
using System;
using System.Collections;
using System.Text;
using System.Xml;

using Jalnora.ReverseEngineering.Data.Database;
using Jalnora.ReverseEngineering.Data.Helpers;
using Jalnora.ReverseEngineering.Data.QueryProviders;
using Jalnora.ReverseEngineering.Data.Runtime;
using Jalnora.ReverseEngineering.Data.Xml;

namespace Jalnora.ReverseEngineering.Data
{
	/// <summary>
	/// Writes the metadata file that the engine's MetadataLoader reads: /Metadata/Info (DBMS,
	/// Database, ODBCDatasource), then Tables/Table (Name, Schema, Description, Attributes,
	/// ForeignKeys, Indexes) and Views/View, from the catalog read by a DBConnection.
	/// </summary>
	public class MetadataWriter
	{
		private DataSet dataSet;
		private ConnectionInfo connInfo;
		/// <summary>
		/// Set at the start of WriteMetadata and used by every Write helper, so those helpers only
		/// work inside it.
		/// </summary>
		private DVGXmlWriter writer;

		/// <summary>
		/// A non-null DataSet is written as it is, without connecting.
		/// </summary>
		public MetadataWriter(DataSet dataSet, ConnectionInfo connInfo)
		{
			this.dataSet = dataSet;
			this.connInfo = connInfo;
		}

		/// <summary>
		/// Reads the catalog of the database itself when WriteMetadata runs.
		/// </summary>
		public MetadataWriter(ConnectionInfo connInfo) : this(null, connInfo)
		{
		}

		public void WriteMetadata(string path)
		{
			// A failed Connect returns without creating the file. A DataSet read here stays in the
			// field, so a second call writes the same catalog without reconnecting.
			if (dataSet == null)
			{
				DBConnection connection = new DBConnection(connInfo);
				if (!connection.Connect())
					return;
				dataSet = connection.GetDBInformation();
				connection.Disconnect();
			}
			// Here the provider only answers IsExceptionName and IsEnumType; for an unsupported
			// DBMS it throws before the file is opened.
			QueryProvider queryProvider = QueryProviderFactory.GetQueryProvider(connInfo);

			DataRowCollection tables = dataSet.Tables["Tables"].Rows;
			DataRowCollection views = dataSet.Tables["Views"].Rows;
			DBEventsHandler.Instance.StartListeners();
			// The count includes objects that IsExceptionName skips later, so progress can end
			// below this total.
			DBEventsHandler.Instance.NotifyObjectsQuantity(tables.Count + views.Count);

			writer = new DVGXmlWriter(path, Encoding.UTF8);
			try
			{
				writer.Formatting = Formatting.Indented;
				writer.WriteStartDocument();
				writer.WriteStartElement("Metadata");
				writer.WriteStartElement("Info");
				writer.WriteElementString("DBMS", connInfo.ConnectionDBMS);
				writer.WriteElementString("Database", connInfo.Database);
				writer.WriteElementString("ODBCDatasource", connInfo.Datasource);
				writer.WriteEndElement();

				writer.WriteStartElement("Tables");
				foreach (DataRow table in tables)
				{
					// A skipped table gets neither a progress notice nor an element.
					string name = table["TBLNAME"].ToString();
					if (queryProvider.IsExceptionName(name))
						continue;
					DBEventsHandler.Instance.NotifyAboutObject(name);
					string schema = table["TBLSCHEMA"].ToString();
					writer.WriteStartElement("Table");
					writer.WriteElementString("Name", name);
					writer.WriteElementString("Schema", schema);
					writer.WriteElementString("Description", table["TBLDSC"].ToString());
					// Foreign keys and indexes are written for tables only; views below get just
					// their Attributes.
					WriteAttributes(queryProvider, schema, name);
					WriteForeignKeys(schema, name);
					WriteIndexes(schema, name);
					writer.WriteEndElement();
				}
				writer.WriteEndElement();

				writer.WriteStartElement("Views");
				foreach (DataRow view in views)
				{
					string name = view["VIEWNAME"].ToString();
					if (queryProvider.IsExceptionName(name))
						continue;
					DBEventsHandler.Instance.NotifyAboutObject(name);
					string schema = view["VIEWSCHEMA"].ToString();
					writer.WriteStartElement("View");
					writer.WriteElementString("Name", name);
					writer.WriteElementString("Schema", schema);
					WriteAttributes(queryProvider, schema, name);
					writer.WriteEndElement();
				}
				writer.WriteEndElement();

				writer.WriteEndElement();
				writer.WriteEndDocument();
			}
			finally
			{
				// Closes the file and stops the listeners even when writing fails part way, which
				// leaves a partial file.
				writer.Close();
				DBEventsHandler.Instance.StopListeners();
			}
		}

		private static string Filter(string schema, string table)
		{
			// Builds the filter text that GetRowsByFilter matches: schema "shop" and table
			// "orders" give "TBLSCHEMA=shop;TBLNAME=orders". Attribute rows use OBJSCHEMA/OBJNAME
			// instead, matching their query's aliases.
			return "TBLSCHEMA=" + schema + ";TBLNAME=" + table;
		}

		private void WriteAttributes(QueryProvider queryProvider, string schema, string table)
		{
			DataRowCollection pks = dataSet.Tables["PrimaryKeys"].GetRowsByFilter(Filter(schema, table));
			// The table's primary key columns, trimmed so they compare equal to the trimmed
			// attribute names below.
			ArrayList pkNames = new ArrayList();
			foreach (DataRow pk in pks)
				pkNames.Add(pk["ATTNAME"].ToString().Trim());

			writer.WriteStartElement("Attributes");
			foreach (DataRow att in dataSet.Tables["Attributes"].GetRowsByFilter("OBJSCHEMA=" + schema + ";OBJNAME=" + table))
			{
				string name = att["ATTNAME"].ToString().Trim();
				string type = att["ATTTYPE"].ToString().Trim();
				string nullable = att["ATTNULL"].ToString().Trim().ToUpper();
				string autonumber = att["ATTAUTONUM"].ToString().Trim();
				string decimals = att["ATTSCALE"].ToString().Trim();
				writer.WriteStartElement("Attribute");
				writer.WriteElementString("Name", name);
				writer.WriteElementString("Description", att["ATTDSC"].ToString());
				writer.WriteElementString("Type", type);
				writer.WriteElementString("Length", att["ATTLENGTH"].ToString().Trim());
				// An empty scale, as for a text column, is written as 0.
				writer.WriteElementString("Decimals", decimals.Length == 0 ? "0" : decimals);
				writer.WriteElementString("IsPrimaryKey", pkNames.Contains(name).ToString());
				// Nullability text is compared upper-cased, so "YES", "y", "true" and "1" all give
				// True, and anything else, e.g. "NO", gives False.
				writer.WriteElementString("AllowNulls", (nullable.Equals("YES") || nullable.Equals("Y") || nullable.Equals("TRUE") || nullable.Equals("1")).ToString());
				writer.WriteElementString("Autonumber", (autonumber.Equals("1") || autonumber.ToUpper().Equals("TRUE")).ToString());
				writer.WriteElementString("Position", att["ATTPOS"].ToString().Trim());
				// The type tested is the bare type name, while the values come from the full
				// column type text.
				if (queryProvider.IsEnumType(type))
				{
					writer.WriteStartElement("EnumValues");
					foreach (string value in EnumValues(att["ATTCOLTYPE"].ToString()))
						writer.WriteElementString("Value", value);
					writer.WriteEndElement();
				}
				writer.WriteEndElement();
			}
			writer.WriteEndElement();
		}

		/// <summary>
		/// The values of a column type written as enum('a','b').
		/// </summary>
		private static ArrayList EnumValues(string columnType)
		{
			ArrayList values = new ArrayList();
			// Takes the text between the first "(" and the last ")", splits it on commas and
			// strips spaces and single quotes, so "enum('S','M','L')" gives S, M and L. Text
			// without both parentheses gives an empty list.
			int open = columnType.IndexOf('(');
			int close = columnType.LastIndexOf(')');
			if (open < 0 || close < open)
				return values;
			foreach (string value in columnType.Substring(open + 1, close - open - 1).Split(','))
				values.Add(value.Trim().Trim('\''));
			return values;
		}

		/// <summary>
		/// One ForeignKey per key id, its Relations pairing each column with the referenced one.
		/// </summary>
		private void WriteForeignKeys(string schema, string table)
		{
			DataRowCollection fks = dataSet.Tables["ForeignKeys"].GetRowsByFilter(Filter(schema, table));
			writer.WriteStartElement("ForeignKeys");
			// All rows of one key share an FKID. ids remembers the keys already written so each
			// key appears once, with FKTable taken from its first row. Example: rows (FK1, a),
			// (FK1, b), (FK2, c) give FK1 with relations a and b, then FK2 with c.
			ArrayList ids = new ArrayList();
			foreach (DataRow fk in fks)
			{
				string id = fk["FKID"].ToString().Trim();
				if (ids.Contains(id))
					continue;
				ids.Add(id);
				writer.WriteStartElement("ForeignKey");
				writer.WriteElementString("FKId", id);
				writer.WriteElementString("FKTable", fk["FKTBLNAME"].ToString().Trim());
				writer.WriteStartElement("Relations");
				// Scans all of the table's rows again, so a key's columns are written in row order
				// even when their rows are not adjacent.
				foreach (DataRow relation in fks)
				{
					if (!relation["FKID"].ToString().Trim().Equals(id))
						continue;
					writer.WriteStartElement("Relation");
					writer.WriteElementString("Attribute", relation["ATTNAME"].ToString().Trim());
					writer.WriteElementString("FKAttribute", relation["FKATTNAME"].ToString().Trim());
					writer.WriteEndElement();
				}
				writer.WriteEndElement();
				writer.WriteEndElement();
			}
			writer.WriteEndElement();
		}

		/// <summary>
		/// Each index with its columns in key order.
		/// </summary>
		private void WriteIndexes(string schema, string table)
		{
			writer.WriteStartElement("Indexes");
			foreach (DataRow index in dataSet.Tables["Indexes"].GetRowsByFilter(Filter(schema, table)))
			{
				string name = index["IDXNAME"].ToString().Trim();
				string unique = index["IDXUNIQUE"].ToString().Trim();
				writer.WriteStartElement("Index");
				writer.WriteElementString("Name", name);
				writer.WriteElementString("Unique", (unique.Equals("1") || unique.ToUpper().Equals("TRUE")).ToString());
				// Initialize makes one slot per column, each filled at its key position (1-based).
				DataRowCollection keyColumns = dataSet.Tables["IndexColumns"].GetRowsByFilter(Filter(schema, table) + ";IDXNAME=" + name);
				IndexAttributeStructCollection columns = new IndexAttributeStructCollection();
				columns.Initialize(keyColumns.Count);
				foreach (DataRow column in keyColumns)
				{
					// ATTPOS is 1-based: a column at position 2 goes to slot 1, so rows arriving
					// as positions 2 then 1 are still written as 1, 2. Positions must run from 1
					// to the number of rows for this index.
					int position = Convert.ToInt32(column["ATTPOS"]);
					columns[position - 1] = new IndexAttributeStruct(position, column["ATTNAME"].ToString().Trim(), column["ATTORDER"].ToString().Trim());
				}
				writer.WriteStartElement("Attributes");
				foreach (IndexAttributeStruct column in columns)
				{
					writer.WriteStartElement("Attribute");
					writer.WriteElementString("Name", column.AttributeName);
					writer.WriteElementString("Order", column.AttributeOrder);
					writer.WriteEndElement();
				}
				writer.WriteEndElement();
				writer.WriteEndElement();
			}
			writer.WriteEndElement();
		}
	}
}
