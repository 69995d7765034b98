// Stand-in for the query specifier (GXplorerBLServices.SpecifierService; its engine is not in this tree). It reads
// the query set that QueryStructurePart.toPrologStructure writes and makes each query's SQL sentence from its
// elements, on the tables of the model it reads from (the design model while that one has none, before a build):
// each element's attribute is taken from a table the normalization gave it (a table already chosen when
// one holds it, else the table where it is a key, else the first that holds it), the tables are joined on the
// attributes they share, and aggregated elements group by the others. Filters, parameters and orders are not
// translated.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using CaldaTro.Common.Entities;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts;
using Jalnora.GXplorer.Common.Helpers;
using Jalnora.GXplorer.Common.Objects;
using Jalnora.GXplorer.Common.Parts;
using Jalnora.GXplorer.Common.Services;
using Jalnora.Udm.Framework;

namespace Jalnora.Packages.Specifier
{
	[Guid("26DA3E16-3BEE-4411-A364-7B09A7CE33C0")]
	public class GXplorerSpecifierService : AbstractService, IGXplorerSpecifierService
	{
		/// <summary>
		/// An attribute token of the query language, t(id, 2) (2 is the attribute token kind).
		/// </summary>
		private static readonly Regex AttributeToken = new Regex(@"t\((\d+),2\)");
		private static readonly Regex Aggregation = new Regex(@"iAgg\('([A-Z]*)'");

		public bool Initialize(KnowledgeBase kb)
		{
			return true;
		}

		public string GetSQLSentence(KBModel modelInfo, KBModel model, EntityKey querykey, out GxDataStore datastore)
		{
			return GetSQLSentence(modelInfo, model, QueryObject.Get(model, querykey), out datastore);
		}

		public string GetSQLSentence(KBModel modelInfo, KBModel model, string queryname, out GxDataStore datastore)
		{
			return GetSQLSentence(modelInfo, model, QueryObject.Get(model, queryname), out datastore);
		}

		public string GetSQLSentence(KBModel modelInfo, KBModel model, QueryObject query, out GxDataStore datastore)
		{
			string sentences, dataStoreIds, errors;
			GetSQLSentences(modelInfo, model, QueryStructurePart.toPrologStructure(new List<QueryObject> { query }), out sentences, out dataStoreIds, out errors);
			datastore = DataStoreHelper.GetDefaultDataStore(model.KB);
			if (errors.Length > 0)
				throw new Exception(errors);
			return sentences;
		}

		/// <summary>
		/// One entry per query of the set, '\r' between them: its sentence, its data store (empty: the
		/// default one) and its error (empty when none).
		/// </summary>
		public void GetSQLSentences(KBModel modelInfo, KBModel model, string queries, out string sqlSentences, out string dataStoreIds, out string errors)
		{
			List<string> sentenceList = new List<string>();
			List<string> errorList = new List<string>();
			foreach (string querySet in SplitQuerySets(queries))
			{
				string error;
				sentenceList.Add(MakeSentence(Table.GetAll(modelInfo).Any() ? modelInfo : model, RootQuery(querySet), out error));
				errorList.Add(error);
			}
			sqlSentences = string.Join("\r", sentenceList);
			dataStoreIds = string.Join("\r", sentenceList.Select(s => ""));
			errors = string.Join("\r", errorList);
		}

		/// <summary>
		/// The attributes of the tables that hold any of the attributes given ("[id,id]" both ways).
		/// </summary>
		public void GetRelatedAttributes(KBModel modelInfo, KBModel model, string atts, out string relatedAtts)
		{
			HashSet<int> given = new HashSet<int>(atts.Trim('[', ']').Split(',').Where(s => s.Trim().Length > 0).Select(s => int.Parse(s.Trim())));
			IEnumerable<int> related = Table.GetAll(modelInfo)
				.Where(table => table.TableStructure.Attributes.Any(att => given.Contains(att.Id)))
				.SelectMany(table => table.TableStructure.Attributes.Select(att => att.Id))
				.Distinct();
			relatedAtts = "[" + string.Join(",", related) + "]";
		}

		public bool StartDaemon(KnowledgeBase KB, string SegmentName, string MutexName, int GXProcessId)
		{
			return false;
		}

		private static string MakeSentence(KBModel model, string query, out string error)
		{
			error = "";
			List<Table> tables = Table.GetAll(model).ToList();
			List<Table> chosen = new List<Table>();
			List<KeyValuePair<string, string>> columns = new List<KeyValuePair<string, string>>();
			foreach (string element in Elements(query))
			{
				char kind = element[4];
				if (kind != 'D' && kind != 'A')
					continue;
				Match agg = Aggregation.Match(element);
				// The aggregation as structGetAggFnc names it (SUM, AVG, CNT, MAX, MIN, NON).
				string function = agg.Success ? agg.Groups[1].Value : "NON";
				foreach (Match token in AttributeToken.Matches(element))
				{
					int attId = int.Parse(token.Groups[1].Value);
					Table table = chosen.FirstOrDefault(t => t.TableStructure.Attributes.Any(att => att.Id == attId))
						?? tables.FirstOrDefault(t => t.TableStructure.PrimaryKey.Any(att => att.Id == attId))
						?? tables.FirstOrDefault(t => t.TableStructure.Attributes.Any(att => att.Id == attId));
					if (table == null)
					{
						CaldaTro.Common.Objects.Attribute attribute = CaldaTro.Common.Objects.Attribute.Get(model, attId);
						error = string.Format("Attribute {0} is in no table", attribute == null ? attId.ToString() : attribute.Name);
						return "";
					}
					if (!chosen.Contains(table))
						chosen.Add(table);
					string column = "T" + (chosen.IndexOf(table) + 1) + "." + table.TableStructure.Attributes.First(att => att.Id == attId).Name;
					columns.Add(new KeyValuePair<string, string>(function == "NON" || function == "" ? "" : function == "CNT" ? "COUNT" : function, column));
				}
			}
			if (columns.Count == 0)
				return "";

			List<string> joins = new List<string>();
			for (int i = 0; i < chosen.Count; i++)
				for (int j = i + 1; j < chosen.Count; j++)
					foreach (TableAttribute shared in chosen[i].TableStructure.Attributes.Where(a => chosen[j].TableStructure.Attributes.Any(b => b.Id == a.Id)))
						joins.Add(string.Format("T{0}.{2} = T{1}.{2}", i + 1, j + 1, shared.Name));

			string sentence = "SELECT " + string.Join(", ", columns.Select(c => c.Key.Length == 0 ? c.Value : c.Key + "(" + c.Value + ")"))
				+ " FROM " + string.Join(", ", chosen.Select((t, i) => t.Name + " T" + (i + 1)));
			if (joins.Count > 0)
				sentence += " WHERE " + string.Join(" AND ", joins);
			if (columns.Any(c => c.Key.Length > 0) && columns.Any(c => c.Key.Length == 0))
				sentence += " GROUP BY " + string.Join(", ", columns.Where(c => c.Key.Length == 0).Select(c => c.Value));
			return sentence;
		}

		/// <summary>
		/// Each qrySet('name', tree, queries) of the list.
		/// </summary>
		private static IEnumerable<string> SplitQuerySets(string queries)
		{
			int start = queries.IndexOf("qrySet(", StringComparison.Ordinal);
			while (start >= 0)
			{
				int end = ClosingParenthesis(queries, start + "qrySet".Length);
				yield return queries.Substring(start, end - start + 1);
				start = queries.IndexOf("qrySet(", end, StringComparison.Ordinal);
			}
		}

		/// <summary>
		/// The query with id 1 (the root; the others are its subqueries).
		/// </summary>
		private static string RootQuery(string querySet)
		{
			int start = querySet.IndexOf("[1,qry(", StringComparison.Ordinal);
			if (start < 0)
				return "";
			start += "[1,".Length;
			return querySet.Substring(start, ClosingParenthesis(querySet, start + "qry".Length) - start + 1);
		}

		/// <summary>
		/// Each be('kind', ...) of the query.
		/// </summary>
		private static IEnumerable<string> Elements(string query)
		{
			int start = query.IndexOf("be('", StringComparison.Ordinal);
			while (start >= 0)
			{
				int end = ClosingParenthesis(query, start + "be".Length);
				yield return query.Substring(start, end - start + 1);
				start = query.IndexOf("be('", end, StringComparison.Ordinal);
			}
		}

		/// <summary>
		/// The position of the parenthesis that closes the one at open, past quoted text ('' is a quote).
		/// </summary>
		private static int ClosingParenthesis(string text, int open)
		{
			int depth = 0;
			bool quoted = false;
			for (int i = open; i < text.Length; i++)
			{
				char c = text[i];
				if (c == '\'')
					quoted = !quoted;
				else if (!quoted && c == '(')
					depth++;
				else if (!quoted && c == ')' && --depth == 0)
					return i;
			}
			return text.Length - 1;
		}
	}
}
