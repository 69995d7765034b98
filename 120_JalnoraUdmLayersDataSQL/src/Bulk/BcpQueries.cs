using System.Collections.Generic;
using System.Linq;

namespace Jalnora.Udm.Layers.Data.SQL.Bulk
{
	/// <summary>
	/// The KB tables that bcp copies in and out (BCP), in the order they are created, and the
	/// queries that export part of a KB: the tables of the given models and the outputs of the given
	/// output types.
	/// </summary>
	public static class BcpQueries
	{
		static readonly string[] s_Tables = new string[]
		{
			"KnowledgeBaseInformation", "EntityType", "Entity", "EntityVersion", "EntityVersionComposition", "UdmModel",
			"ModelEntityVersion", "ModelCrossReference", "ModelEntityProperty", "ModelEntityToTable", "ModelEntityOutput",
			"ModelEntityHistory", "State",
		};

		static readonly string[] s_ModelTables = new string[]
		{
			"UdmModel", "ModelEntityVersion", "ModelCrossReference", "ModelEntityProperty", "ModelEntityToTable", "ModelEntityHistory",
		};

		public static IEnumerable<string> Tables
		{
			get { return s_Tables; }
		}

		public static int TableCount
		{
			get { return s_Tables.Length; }
		}

		/// <summary>
		/// models is the list of model ids, such as "(5,8,9)"; the models' tables keep those models'
		/// rows, the outputs also only the given output types, the other tables every row.
		/// </summary>
		public static IEnumerable<QueryTable> ExportQueriesVersions(string dbName, string modelsObjects, string models, string versions, IEnumerable<int> outputTypes)
		{
			foreach (string table in s_Tables)
			{
				string query = string.Format("select * from [{0}]..[{1}]", dbName, table);
				if (s_ModelTables.Contains(table))
					query += string.Format(" where [ModelId] in {0}", models);
				else if (table == "ModelEntityOutput")
					query += string.Format(" where [ModelId] in {0} and [OutputTypeId] in ({1})", models, string.Join(",", (outputTypes ?? new int[0]).DefaultIfEmpty(0)));
				yield return new QueryTable(query, table);
			}
		}

		public class QueryTable
		{
			public QueryTable(string query, string table)
			{
				Query = query;
				Table = table;
			}

			public string Query { get; private set; }
			public string Table { get; private set; }
		}
	}
}
