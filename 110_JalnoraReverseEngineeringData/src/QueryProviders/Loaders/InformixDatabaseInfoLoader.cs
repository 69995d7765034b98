/*
 * Reads a database's catalog into a data set using the queries from the inherited query provider.
 * LoadDBInformation opens one connection, and LoadInformation runs seven catalog queries on it,
 * adding one named table per query. The connection is closed at the end whether or not loading
 * succeeded, and errors are reported instead of thrown.
 */
using System;
using System.Collections;

using Jalnora.ReverseEngineering.Data.Database;
using Jalnora.ReverseEngineering.Config;
using Jalnora.ReverseEngineering.Data.Runtime;

namespace Jalnora.ReverseEngineering.Data.QueryProviders.Loaders
{
	/// <summary>
	/// Summary description for InformixDatabaseInfoLoader.
	/// </summary>
	public class InformixDatabaseInfoLoader : DatabaseInfoLoader
	{
		/// <summary>
		/// Stores the target data set before loading so that LoadInformation can add tables to it.
		/// The caller gets no exception; failures go to the log and to DBEventsHandler.
		/// </summary>
		public override void LoadDBInformation(DataSet dSet)
		{
			dataSet = dSet;
			try
			{
				connection = queryProvider.GetDbConnection();
				connection.Open();
				LoadInformation();
			}
			catch(Exception ex)
			{
				// Unwraps only one level, so the message reported is the immediate cause, not the
				// deepest one.
				if (ex.InnerException !=null) 
					ex = ex.InnerException;
				Config.Logger.Log.Error("ERROR", ex);
				DBEventsHandler.Instance.SendError("Error loading database information", ex);
			}
			finally
			{
				// Guarded because GetDbConnection may have failed before a connection was
				// assigned.
				if (connection != null) connection.Close();
			}
		}

		/// <summary>
		/// Each query failure is absorbed by LoadDBInfo. The data set therefore always receives
		/// seven tables in this order, and a failed query adds an empty table without a name in its
		/// place.
		/// </summary>
		private void LoadInformation()
		{
			dataSet.Tables.Add(LoadDBInfo(queryProvider.GetTablesQuery(), "Tables"));
			dataSet.Tables.Add(LoadDBInfo(queryProvider.GetViewsQuery(), "Views"));
			dataSet.Tables.Add(LoadDBInfo(queryProvider.GetAttributesQuery(), "Attributes"));
			dataSet.Tables.Add(LoadDBInfo(queryProvider.GetPrimaryKeysQuery(), "PrimaryKeys"));
			dataSet.Tables.Add(LoadDBInfo(queryProvider.GetForeignKeysQuery(), "ForeignKeys"));
			dataSet.Tables.Add(LoadDBInfo(queryProvider.GetIndexesQuery(), "Indexes"));
			dataSet.Tables.Add(LoadDBInfo(queryProvider.GetIndexAttributesQuery(), "IndexColumns"));
		}

		private void LoadForeignKeys()
		{
			DataTable fksInfo = LoadDBInfo(queryProvider.GetForeignKeysQuery(), "ForeignKeysInfo");

			Hashtable table = new Hashtable();
			string currTable = "";
			foreach(DataRow r in fksInfo.Rows)
			{
				string tblname = r["TBLNAME"].ToString().Trim();
				string attname = r["ATTNAME"].ToString().Trim();
				if (! tblname.Equals(currTable))
				{
					currTable = tblname;
					table.Add(currTable, new ArrayList());
					((ArrayList)table[tblname]).Add(attname);
				}
				else
				{
					if (! ((ArrayList) table[tblname]).Contains(attname))
					{
						((ArrayList)table[tblname]).Add(attname);
					}
				}
			}

			DataTable foreignKeys = new DataTable("ForeignKeys");
			int indexForeign = 0;
			foreach(DictionaryEntry dict in table)
			{
				currTable = dict.Key.ToString();
				ArrayList cols = (ArrayList)dict.Value;
				indexForeign++;

				for (int i=0; i<cols.Count; i++)
				{
					string attName = cols[i].ToString();

					DataRowCollection drc = fksInfo.GetRowsByFilter("TBLNAME=" + currTable + ";ATTNAME=" + attName);
					DataRow fkrow = null;
					if (drc.Count > 1)
						fkrow = drc[i];
					else fkrow = drc[0];

					DataRow r = new DataRow();
					r.AddColumn("TBLSCHEMA", fkrow["TBLSCHEMA"].ToString());
					r.AddColumn("TBLNAME", currTable);
					r.AddColumn("ATTNAME", attName);
					r.AddColumn("FKTBLSCHEMA", fkrow["FKTBLSCHEMA"].ToString());
					r.AddColumn("FKTBLNAME", fkrow["FKTBLNAME"].ToString());
					r.AddColumn("FKATTNAME", fkrow["FKATTNAME"].ToString());
					r.AddColumn("FKID", "I00" + indexForeign);

					foreignKeys.Rows.Add(r);
				}
			}

			dataSet.Tables.Add(foreignKeys);
		}

		/// <summary>
		/// Runs the query on the connection opened in LoadDBInformation, so it must not be called
		/// before that Open. The table name is set after filling.
		/// </summary>
		private DataTable LoadDBInfo(string sqlQuery, string tableName)
		{
			try 
			{
				System.Data.IDbCommand cmd = queryProvider.GetDbCommand(sqlQuery, connection);
				DataTable dataTable = new DataTable();
				dataTable.FillWith(cmd.ExecuteReader());

				dataTable.TableName = tableName;
				return dataTable;
			}
			catch {}
			// Any failure while building, executing or reading the command ends up here.
			return new DataTable();
		}
	}
}
