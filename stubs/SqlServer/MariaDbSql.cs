// Stand-in for SQL Server that hands statements on to MariaDB: turns a parsed T-SQL statement into MariaDB
// SQL. The statement's tokens are copied over, with the parts MariaDB writes otherwise rewritten: [names],
// N'…', table hints, TOP/OFFSET, T-SQL functions and types, identity columns, catalog views (sys.*,
// INFORMATION_SCHEMA) answered from MariaDB's information_schema, MERGE as UPDATE/DELETE/INSERT steps.
// Table names and aliases are lowercased, since SQL Server compares them without case.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStandIn
{
	internal sealed class MariaDbSql
	{
		/// <summary>sp_who2's columns from MariaDB's process list.</summary>
		public const string SpWho2 =
			"SELECT CAST(ID AS CHAR) AS SPID, IFNULL(STATE, '') AS Status, USER AS Login, HOST AS HostName, '  .' AS BlkBy, DB AS DBName, COMMAND AS Command, TIME AS CPUTime, 0 AS DiskIO, NULL AS LastBatch, '' AS ProgramName, CAST(ID AS CHAR) AS SPID2, 0 AS REQUESTID FROM information_schema.PROCESSLIST";

		private const string ObjectId = "(CRC32(CONCAT(TABLE_SCHEMA, '.', TABLE_NAME)) & 2147483647)";
		private const string IndexId = "IF(INDEX_NAME = 'PRIMARY', 1, (CRC32(INDEX_NAME) & 32767) + 2)";
		/// <summary>information_schema compares names with case; SQL Server's catalog views do not.</summary>
		private static string Ci(string column)
		{
			return "CONVERT(" + column + " USING utf8mb4) COLLATE utf8mb4_general_ci";
		}

		private const string DatabaseId = "((CRC32(SCHEMA_NAME) & 32767) + 5)";

		private readonly IList<TSqlParserToken> m_tokens;
		private readonly SqlSession m_session;
		private readonly Dictionary<int, List<TSqlFragment>> m_starts = new Dictionary<int, List<TSqlFragment>>();
		private readonly HashSet<TSqlFragment> m_aliases = new HashSet<TSqlFragment>();
		private readonly HashSet<TSqlFragment> m_active = new HashSet<TSqlFragment>();
		/// <summary>'True'/'False' compared with a column: written as the bit they convert to.</summary>
		private readonly HashSet<StringLiteral> m_bitLiterals = new HashSet<StringLiteral>();
		/// <summary>Table qualifiers written under another name (lowercased alias → name).</summary>
		private readonly Dictionary<string, string> m_renames = new Dictionary<string, string>();
		/// <summary>Qualifier given to one-part column names (MERGE into a CTE), none when null.</summary>
		private string m_defaultQualifier;
		/// <summary>FULL OUTER JOIN written as LEFT or RIGHT JOIN (null: not being rewritten).</summary>
		private string m_fullJoinAs;
		/// <summary>A condition added to the WHERE (or after the FROM) of one query while a FULL JOIN is rewritten.</summary>
		private FromClause m_extraFrom;
		private WhereClause m_extraWhere;
		private string m_extraCondition;
		/// <summary>How often each temporary table (#t, table variable) was named in the statement so far.</summary>
		private readonly Dictionary<string, int> m_temporaryUses = new Dictionary<string, int>();

		/// <summary>
		/// Copies of temporary tables to make before the statement runs (copy, original): MariaDB cannot open
		/// one temporary table twice in a statement, so its second and later uses read a copy.
		/// </summary>
		public List<KeyValuePair<string, string>> TemporaryCopies = new List<KeyValuePair<string, string>>();
		private StringBuilder m_sb = new StringBuilder();

		public MariaDbSql(TSqlFragment script, SqlSession session)
		{
			m_tokens = script.ScriptTokenStream;
			m_session = session;
			script.Accept(new Collector(this));
		}

		private sealed class Collector : TSqlFragmentVisitor
		{
			private readonly MariaDbSql m_owner;

			public Collector(MariaDbSql owner)
			{
				m_owner = owner;
			}

			public override void Visit(TSqlFragment node)
			{
				if (node.FirstTokenIndex < 0)
					return;
				TableReferenceWithAlias aliased = node as TableReferenceWithAlias;
				if (aliased != null && aliased.Alias != null)
					m_owner.m_aliases.Add(aliased.Alias);
				MergeSpecification merge = node as MergeSpecification;
				if (merge != null && merge.TableAlias != null)
					m_owner.m_aliases.Add(merge.TableAlias);
				BooleanComparisonExpression comparison = node as BooleanComparisonExpression;
				if (comparison != null && comparison.FirstExpression is ColumnReferenceExpression)
				{
					// SQL Server converts 'True'/'False' compared with a bit column to 1/0; MariaDB would compare the text as 0.
					StringLiteral bit = comparison.SecondExpression as StringLiteral;
					if (bit != null && (bit.Value.Equals("True", StringComparison.OrdinalIgnoreCase) || bit.Value.Equals("False", StringComparison.OrdinalIgnoreCase)))
						m_owner.m_bitLiterals.Add(bit);
				}
				if (!IsSpecial(node))
					return;
				List<TSqlFragment> list;
				if (!m_owner.m_starts.TryGetValue(node.FirstTokenIndex, out list))
					m_owner.m_starts[node.FirstTokenIndex] = list = new List<TSqlFragment>();
				list.Add(node);
			}
		}

		private static bool IsSpecial(TSqlFragment node)
		{
			return node.GetType() == typeof(Identifier) || node is SchemaObjectName || node is NamedTableReference
				|| node is SchemaObjectFunctionTableReference || node is ColumnReferenceExpression || node is FunctionCall
				|| node is ConvertCall || node is CastCall || node is ParameterlessCall || node is GlobalVariableExpression
				|| node is BinaryExpression || node is QuerySpecification || node is TopRowFilter || node is OffsetClause
				|| node is SelectScalarExpression || node is StringLiteral || node is IIfCall || node is DataTypeReference
				|| node is UpdateSpecification || node is DeleteSpecification || node is SelectSetVariable || node is ExistsPredicate
				|| node is WithCtesAndXmlNamespaces || node is CommonTableExpression || node is VariableTableReference
				|| (node is QualifiedJoin && ((QualifiedJoin)node).QualifiedJoinType == QualifiedJoinType.FullOuter)
				|| node is WhereClause || node is FromClause || node is SelectStarExpression;
		}

		// ---------------------------------------------------------------- entry points

		/// <summary>Clears what the previous statement left (temporary table uses, result types).</summary>
		public void NextStatement()
		{
			m_temporaryUses.Clear();
			TemporaryCopies = new List<KeyValuePair<string, string>>();
			ResultTypes = null;
		}

		/// <summary>The MariaDB statements for one T-SQL statement (none when it has no MariaDB counterpart).</summary>
		public List<string> Statement(TSqlStatement statement)
		{
			List<string> result = new List<string>();
			if (statement is CreateTableStatement)
				result.Add(CreateTable((CreateTableStatement)statement));
			else if (statement is CreateIndexStatement)
				result.Add(CreateIndex((CreateIndexStatement)statement));
			else if (statement is DropIndexStatement)
			{
				DropIndexStatement s = (DropIndexStatement)statement;
				foreach (DropIndexClauseBase c in s.DropIndexClauses)
				{
					DropIndexClause clause = c as DropIndexClause;
					BackwardsCompatibleDropIndexClause old = c as BackwardsCompatibleDropIndexClause;
					if (clause != null)
						result.Add("DROP INDEX " + (s.IsIfExists ? "IF EXISTS " : "") + Quote(clause.Index.Value) + " ON " + ObjectName(clause.Object));
					else if (old != null)
						result.Add("DROP INDEX " + (s.IsIfExists ? "IF EXISTS " : "") + Quote(old.Index.ChildIdentifier.Value) + " ON " + Quote(old.Index.BaseIdentifier.Value.ToLowerInvariant()));
				}
			}
			else if (statement is AlterIndexStatement)
				result.Add("OPTIMIZE TABLE " + ObjectName(((AlterIndexStatement)statement).OnName));
			else if (statement is CreateDatabaseStatement)
			{
				CreateDatabaseStatement s = (CreateDatabaseStatement)statement;
				result.Add("CREATE DATABASE " + Quote(SqlSession.MariaDbName(s.DatabaseName.Value)) + (s.Collation == null ? "" : " COLLATE " + Collation(s.Collation.Value)));
			}
			else if (statement is DropDatabaseStatement)
			{
				DropDatabaseStatement s = (DropDatabaseStatement)statement;
				foreach (Identifier db in s.Databases)
					result.Add("DROP DATABASE " + (s.IsIfExists ? "IF EXISTS " : "") + Quote(SqlSession.MariaDbName(db.Value)));
			}
			else if (statement is AlterDatabaseCollateStatement)
			{
				AlterDatabaseCollateStatement s = (AlterDatabaseCollateStatement)statement;
				result.Add("ALTER DATABASE " + Quote(SqlSession.MariaDbName(s.DatabaseName.Value)) + " COLLATE " + Collation(s.Collation.Value));
			}
			else if (statement is AlterDatabaseStatement)
			{
				// SET OFFLINE/ONLINE and file options: MariaDB keeps databases always online.
			}
			else if (statement is AlterTableAddTableElementStatement)
			{
				AlterTableAddTableElementStatement s = (AlterTableAddTableElementStatement)statement;
				List<string> parts = new List<string>();
				foreach (ColumnDefinition c in s.Definition.ColumnDefinitions)
					parts.Add("ADD COLUMN " + Column(c, null, null));
				foreach (ConstraintDefinition c in s.Definition.TableConstraints)
					parts.Add("ADD " + Constraint(c));
				result.Add("ALTER TABLE " + ObjectName(s.SchemaObjectName) + " " + String.Join(", ", parts));
			}
			else if (statement is AlterTableConstraintModificationStatement)
			{
				// NOCHECK CONSTRAINT: MariaDB cannot switch a foreign key off, so it is dropped (later rows are not
				// checked, as after NOCHECK); CHECK CONSTRAINT has nothing to switch back on.
				AlterTableConstraintModificationStatement s = (AlterTableConstraintModificationStatement)statement;
				if (s.ConstraintEnforcement == ConstraintEnforcement.NoCheck)
					foreach (Identifier name in s.ConstraintNames)
						result.Add("ALTER TABLE " + ObjectName(s.SchemaObjectName) + " DROP FOREIGN KEY " + Quote(name.Value));
			}
			else if (statement is AlterTableAlterColumnStatement)
			{
				AlterTableAlterColumnStatement s = (AlterTableAlterColumnStatement)statement;
				if (s.DataType != null)
				{
					string nullable = s.AlterTableAlterColumnOption == AlterTableAlterColumnOption.Null ? " NULL"
						: s.AlterTableAlterColumnOption == AlterTableAlterColumnOption.NotNull ? " NOT NULL" : "";
					result.Add("ALTER TABLE " + ObjectName(s.SchemaObjectName) + " MODIFY COLUMN " + Quote(s.ColumnIdentifier.Value) + " " + ColumnType(s.DataType) + nullable);
				}
			}
			else if (statement is SelectStatement)
			{
				SelectStatement s = (SelectStatement)statement;
				// SELECT … INTO always fails here with error 156. SQL Server instead creates the
				// new table from the query's columns and fills it.
				if (s.Into != null)
					throw new StandInException(156, "SELECT … INTO is not available on this server.");
				Begin();
				RenderRange(s.FirstTokenIndex, s.QueryExpression.LastTokenIndex, s);
				result.Add(End());
				ResultTypes = SelectTypes(s.QueryExpression);
			}
			else
				result.Add(Sql(statement));
			return result;
		}

		/// <summary>
		/// The SQL Server type of result columns where MariaDB answers with another one (by ordinal): COUNT, integer
		/// literals and CAST(… AS int) are int there, not bigint; CAST(… AS bit) is bit, not a number.
		/// </summary>
		public Dictionary<int, Type> ResultTypes { get; private set; }

		private static Dictionary<int, Type> SelectTypes(QueryExpression query)
		{
			while (query is BinaryQueryExpression)
				query = ((BinaryQueryExpression)query).FirstQueryExpression;
			while (query is QueryParenthesisExpression)
				query = ((QueryParenthesisExpression)query).QueryExpression;
			Dictionary<int, Type> types = new Dictionary<int, Type>();
			QuerySpecification q = query as QuerySpecification;
			if (q == null)
				return types;
			for (int i = 0; i < q.SelectElements.Count; i++)
			{
				SelectScalarExpression e = q.SelectElements[i] as SelectScalarExpression;
				Type type = e == null ? null : SqlServerType(e.Expression, q);
				if (type != null)
					types[i] = type;
			}
			return types;
		}

		private static Type SqlServerType(ScalarExpression e, QuerySpecification scope)
		{
			while (e is ParenthesisExpression)
				e = ((ParenthesisExpression)e).Expression;
			ColumnReferenceExpression column = e as ColumnReferenceExpression;
			if (column != null)
				return DerivedColumnType(column, scope);
			if (e is IntegerLiteral)
				return typeof(int);
			GlobalVariableExpression g = e as GlobalVariableExpression;
			if (g != null)
			{
				switch (g.Name.ToUpperInvariant())
				{
					case "@@ROWCOUNT": case "@@TRANCOUNT": case "@@SPID": case "@@ERROR": return typeof(int);
				}
				return null;
			}
			FunctionCall f = e as FunctionCall;
			if (f != null && f.FunctionName.Value.Equals("COUNT", StringComparison.OrdinalIgnoreCase))
				return typeof(int);
			DataTypeReference target = e is CastCall ? ((CastCall)e).DataType : e is ConvertCall ? ((ConvertCall)e).DataType : null;
			if (target != null)
			{
				IList<Literal> p;
				switch (TypeName(target, out p))
				{
					case "bit": return typeof(bool);
					case "int": return typeof(int);
					case "smallint": return typeof(short);
					case "tinyint": return typeof(byte);
				}
				return null;
			}
			SearchedCaseExpression c = e as SearchedCaseExpression;
			if (c != null)
			{
				List<Type> branches = c.WhenClauses.Select(w => SqlServerType(w.ThenExpression, scope)).ToList();
				if (c.ElseExpression != null)
					branches.Add(SqlServerType(c.ElseExpression, scope));
				return branches.Count > 0 && branches.All(b => b == branches[0]) ? branches[0] : null;
			}
			return null;
		}

		/// <summary>The type of alias.column where alias is a derived table of the FROM clause: its select item's.</summary>
		private static Type DerivedColumnType(ColumnReferenceExpression column, QuerySpecification scope)
		{
			if (scope == null || scope.FromClause == null || column.MultiPartIdentifier == null || column.MultiPartIdentifier.Identifiers.Count < 2)
				return null;
			IList<Identifier> parts = column.MultiPartIdentifier.Identifiers;
			string alias = parts[parts.Count - 2].Value;
			string name = parts[parts.Count - 1].Value;
			Stack<TableReference> pending = new Stack<TableReference>(scope.FromClause.TableReferences);
			while (pending.Count > 0)
			{
				TableReference t = pending.Pop();
				JoinTableReference join = t as JoinTableReference;
				if (join != null)
				{
					pending.Push(join.FirstTableReference);
					pending.Push(join.SecondTableReference);
					continue;
				}
				QueryDerivedTable derived = t as QueryDerivedTable;
				if (derived == null || derived.Alias == null || !derived.Alias.Value.Equals(alias, StringComparison.OrdinalIgnoreCase))
					continue;
				QueryExpression inner = derived.QueryExpression;
				while (inner is BinaryQueryExpression)
					inner = ((BinaryQueryExpression)inner).FirstQueryExpression;
				QuerySpecification spec = inner as QuerySpecification;
				if (spec == null)
					return null;
				foreach (SelectElement element in spec.SelectElements)
				{
					SelectScalarExpression item = element as SelectScalarExpression;
					if (item == null)
						continue;
					string itemName = item.ColumnName != null ? (item.ColumnName.Identifier != null ? item.ColumnName.Identifier.Value : item.ColumnName.Value)
						: item.Expression is ColumnReferenceExpression && ((ColumnReferenceExpression)item.Expression).MultiPartIdentifier != null ? ((ColumnReferenceExpression)item.Expression).MultiPartIdentifier.Identifiers.Last().Value : null;
					if (name.Equals(itemName, StringComparison.OrdinalIgnoreCase))
						return SqlServerType(item.Expression, spec);
				}
				return null;
			}
			return null;
		}

		public string Expression(TSqlFragment expression)
		{
			return Sql(expression);
		}

		public string Predicate(BooleanExpression predicate)
		{
			return Sql(predicate);
		}

		private string Sql(TSqlFragment fragment)
		{
			Begin();
			Render(fragment);
			return End();
		}

		private readonly Stack<StringBuilder> m_saved = new Stack<StringBuilder>();

		private void Begin()
		{
			m_saved.Push(m_sb);
			m_sb = new StringBuilder();
		}

		private string End()
		{
			string s = m_sb.ToString().Trim();
			m_sb = m_saved.Pop();
			return s;
		}

		// ---------------------------------------------------------------- token walk

		private void Emit(string text)
		{
			if (m_sb.Length > 0 && !Char.IsWhiteSpace(m_sb[m_sb.Length - 1]) && NeedsSpace(m_sb[m_sb.Length - 1], text))
				m_sb.Append(' ');
			m_sb.Append(text);
		}

		private static bool NeedsSpace(char last, string next)
		{
			if (next.Length == 0)
				return false;
			char first = next[0];
			if (first == ',' || first == ')' || first == '.' || last == '.' || last == '(')
				return false;
			if (first == '(' && (Char.IsLetterOrDigit(last) || last == '_' || last == '`'))
				return false;
			return true;
		}

		private void Render(TSqlFragment f)
		{
			if (f == null)
				return;
			if (f.FirstTokenIndex < 0)
				return;
			m_active.Add(f);
			try
			{
				if (!RenderSpecial(f))
					RenderRange(f.FirstTokenIndex, f.LastTokenIndex, f);
			}
			finally
			{
				m_active.Remove(f);
			}
		}

		/// <summary>Copies tokens first..last, rendering the special fragments that start among them.</summary>
		private void RenderRange(int first, int last, TSqlFragment owner)
		{
			for (int i = first; i <= last; i++)
			{
				List<TSqlFragment> starting;
				TSqlFragment child = null;
				if (m_starts.TryGetValue(i, out starting))
					child = starting.FirstOrDefault(n => n != owner && !m_active.Contains(n) && n.LastTokenIndex <= last);
				if (child != null)
				{
					Render(child);
					i = child.LastTokenIndex;
					continue;
				}
				EmitToken(m_tokens[i]);
			}
		}

		private void EmitToken(TSqlParserToken t)
		{
			switch (t.TokenType)
			{
				case TSqlTokenType.WhiteSpace:
				case TSqlTokenType.SingleLineComment:
				case TSqlTokenType.MultilineComment:
					if (m_sb.Length > 0 && !Char.IsWhiteSpace(m_sb[m_sb.Length - 1]))
						m_sb.Append(' ');
					break;
				case TSqlTokenType.Semicolon:
				case TSqlTokenType.EndOfFile:
				case TSqlTokenType.Exists: // the parser starts an ExistsPredicate after its keyword; it writes EXISTS itself
					break;
				case TSqlTokenType.QuotedIdentifier:
					Emit(Quote(Unquote(t.Text)));
					break;
				case TSqlTokenType.AsciiStringLiteral:
				case TSqlTokenType.UnicodeStringLiteral:
				{
					string text = t.Text.StartsWith("N", StringComparison.OrdinalIgnoreCase) ? t.Text.Substring(1) : t.Text;
					Emit(Literal(text.Substring(1, text.Length - 2).Replace("''", "'")));
					break;
				}
				default:
					// tokens follow each other as the client wrote them (">" "=" stays ">=")
					if (m_sb.Length > 0 && IsWordChar(m_sb[m_sb.Length - 1]) && t.Text.Length > 0 && IsWordChar(t.Text[0]))
						m_sb.Append(' ');
					m_sb.Append(t.Text);
					break;
			}
		}

		private static bool IsWordChar(char c)
		{
			return Char.IsLetterOrDigit(c) || c == '_' || c == '@' || c == '`' || c == '\'';
		}

		// ---------------------------------------------------------------- helpers

		public static string Quote(string name)
		{
			return "`" + name.Replace("`", "``") + "`";
		}

		private static string Unquote(string text)
		{
			if (text.StartsWith("[") && text.EndsWith("]"))
				return text.Substring(1, text.Length - 2).Replace("]]", "]");
			if (text.StartsWith("\"") && text.EndsWith("\""))
				return text.Substring(1, text.Length - 2).Replace("\"\"", "\"");
			return text;
		}

		public static string Literal(string value)
		{
			return "'" + value.Replace("\\", "\\\\").Replace("'", "''") + "'";
		}

		private static string PartName(ScalarExpression e)
		{
			ColumnReferenceExpression c = e as ColumnReferenceExpression;
			if (c != null && c.MultiPartIdentifier != null)
				return c.MultiPartIdentifier.Identifiers.Last().Value;
			Literal s = e as Literal;
			return s != null ? s.Value : e.ToString();
		}

		/// <summary>MariaDB's unit for a T-SQL date part (dd, month, mi …).</summary>
		private static string DateUnit(string part)
		{
			switch (part.ToLowerInvariant())
			{
				case "year": case "yy": case "yyyy": return "YEAR";
				case "quarter": case "qq": case "q": return "QUARTER";
				case "month": case "mm": case "m": return "MONTH";
				case "dayofyear": case "dy": case "y": return "DAYOFYEAR";
				case "day": case "dd": case "d": return "DAY";
				case "week": case "wk": case "ww": return "WEEK";
				case "weekday": case "dw": return "WEEKDAY";
				case "hour": case "hh": return "HOUR";
				case "minute": case "mi": case "n": return "MINUTE";
				case "second": case "ss": case "s": return "SECOND";
				case "millisecond": case "ms": return "MILLISECOND";
				default: return part.ToUpperInvariant();
			}
		}

		public static string IsolationLevel(string level)
		{
			switch (level.ToLowerInvariant())
			{
				// Any other name, SNAPSHOT among them, falls to READ COMMITTED here. SQL Server
				// gives SNAPSHOT its own row-versioned isolation.
				case "readuncommitted": return "READ UNCOMMITTED";
				case "repeatableread": return "REPEATABLE READ";
				case "serializable": return "SERIALIZABLE";
				default: return "READ COMMITTED";
			}
		}

		/// <summary>The isolation level byte of a TM_BEGIN_XACT request.</summary>
		public static string IsolationLevel(int level)
		{
			switch (level)
			{
				case 1: return "READ UNCOMMITTED";
				case 2: return "READ COMMITTED";
				case 3: return "REPEATABLE READ";
				case 4: return "SERIALIZABLE";
				default: return null;
			}
		}

		/// <summary>A collation name as MariaDB knows it: its own names pass, SQL Server's map by case sensitivity.</summary>
		private static string Collation(string name)
		{
			// Only case sensitivity carries over. Latin1_General_CI_AS is accent sensitive in SQL
			// Server, but it becomes utf8mb4_general_ci, which treats 'é' and 'e' as equal.
			if (name.StartsWith("utf8", StringComparison.OrdinalIgnoreCase) || name.StartsWith("latin1_", StringComparison.Ordinal) || name.StartsWith("ascii", StringComparison.OrdinalIgnoreCase))
				return name;
			return name.IndexOf("_CS", StringComparison.OrdinalIgnoreCase) >= 0 || name.EndsWith("_BIN", StringComparison.OrdinalIgnoreCase) || name.EndsWith("_BIN2", StringComparison.OrdinalIgnoreCase)
				? "utf8mb4_bin" : "utf8mb4_general_ci";
		}

		/// <summary>A temporary table (#t or @table variable) as named the n-th time in a statement.</summary>
		public string Temporary(string name)
		{
			string key = name.ToLowerInvariant();
			int uses;
			m_temporaryUses.TryGetValue(key, out uses);
			m_temporaryUses[key] = ++uses;
			if (uses == 1)
				return Quote(key);
			string copy = key + "~" + uses;
			TemporaryCopies.Add(new KeyValuePair<string, string>(Quote(copy), Quote(key)));
			return Quote(copy);
		}

		private static string ObjectName(SchemaObjectName name)
		{
			string table = name.BaseIdentifier.Value;
			string db = name.DatabaseIdentifier == null ? null : name.DatabaseIdentifier.Value;
			if (table.StartsWith("#"))
				return Quote(table);
			return (String.IsNullOrEmpty(db) ? "" : Quote(SqlSession.MariaDbName(db)) + ".") + Quote(table.ToLowerInvariant());
		}

		private string Args(IList<ScalarExpression> parameters, int from)
		{
			return String.Join(", ", parameters.Skip(from).Select(p => Sql(p)));
		}

		private static bool IsStringType(DataTypeReference type)
		{
			string name = type.Name == null ? "" : type.Name.BaseIdentifier.Value.ToLowerInvariant();
			return name.Contains("char") || name.Contains("text") || name == "sysname" || name == "xml";
		}

		private bool IsString(ScalarExpression e)
		{
			if (e is StringLiteral)
				return true;
			if (e is ParenthesisExpression)
				return IsString(((ParenthesisExpression)e).Expression);
			BinaryExpression b = e as BinaryExpression;
			if (b != null)
				return b.BinaryExpressionType == BinaryExpressionType.Add && (IsString(b.FirstExpression) || IsString(b.SecondExpression));
			if (e is CastCall)
				return IsStringType(((CastCall)e).DataType);
			if (e is ConvertCall)
				return IsStringType(((ConvertCall)e).DataType);
			if (e is LeftFunctionCall || e is RightFunctionCall)
				return true;
			FunctionCall f = e as FunctionCall;
			if (f != null)
			{
				switch (f.FunctionName.Value.ToUpperInvariant())
				{
					case "SUBSTRING": case "REPLACE": case "UPPER": case "LOWER": case "LTRIM": case "RTRIM": case "STR":
					case "REPLICATE": case "STUFF": case "DB_NAME": case "APP_NAME": case "HOST_NAME": case "SUSER_SNAME":
						return true;
				}
				return false;
			}
			VariableReference v = e as VariableReference;
			object value;
			if (v != null && m_session.Variables.TryGetValue(v.Name, out value))
				return value is string;
			return false;
		}

		private void Flatten(ScalarExpression e, List<ScalarExpression> parts)
		{
			BinaryExpression b = e as BinaryExpression;
			if (b != null && b.BinaryExpressionType == BinaryExpressionType.Add)
			{
				Flatten(b.FirstExpression, parts);
				Flatten(b.SecondExpression, parts);
			}
			else
				parts.Add(e);
		}

		// ---------------------------------------------------------------- special fragments

		private bool RenderSpecial(TSqlFragment f)
		{
			if (f.GetType() == typeof(Identifier))
			{
				Identifier id = (Identifier)f;
				Emit(Quote(m_aliases.Contains(id) ? id.Value.ToLowerInvariant() : id.Value));
				return true;
			}
			if (f is SchemaObjectName)
			{
				Emit(ObjectName((SchemaObjectName)f));
				return true;
			}
			if (f is StringLiteral)
			{
				StringLiteral text = (StringLiteral)f;
				Emit(m_bitLiterals.Contains(text) ? (text.Value.Equals("True", StringComparison.OrdinalIgnoreCase) ? "1" : "0") : Literal(text.Value));
				return true;
			}
			if (f is NamedTableReference)
			{
				NamedTableReference t = (NamedTableReference)f;
				string alias = t.Alias == null ? null : t.Alias.Value.ToLowerInvariant();
				string catalog = CatalogView(t.SchemaObject);
				if (catalog != null)
					Emit("(" + catalog + ") AS " + Quote(alias ?? t.SchemaObject.BaseIdentifier.Value.ToLowerInvariant()));
				else if (t.SchemaObject.BaseIdentifier.Value.StartsWith("#"))
					Emit(Temporary(t.SchemaObject.BaseIdentifier.Value) + (alias == null ? "" : " AS " + Quote(alias)));
				else
					Emit(ObjectName(t.SchemaObject) + (alias == null ? "" : " AS " + Quote(alias)));
				return true;
			}
			if (f is VariableTableReference)
			{
				VariableTableReference v = (VariableTableReference)f;
				Emit(Temporary(v.Variable.Name) + (v.Alias == null ? "" : " AS " + Quote(v.Alias.Value.ToLowerInvariant())));
				return true;
			}
			if (f is WithCtesAndXmlNamespaces)
			{
				// MariaDB wants RECURSIVE where a CTE names itself; it takes it on any CTE.
				Emit("WITH RECURSIVE " + String.Join(", ", ((WithCtesAndXmlNamespaces)f).CommonTableExpressions.Select(c => Sql(c))));
				return true;
			}
			if (f is CommonTableExpression)
			{
				CommonTableExpression c = (CommonTableExpression)f;
				Emit(Quote(c.ExpressionName.Value.ToLowerInvariant()) + (c.Columns.Count == 0 ? "" : " (" + String.Join(", ", c.Columns.Select(col => Quote(col.Value))) + ")")
					+ " AS (" + Sql(c.QueryExpression) + ")");
				return true;
			}
			if (f is SchemaObjectFunctionTableReference)
			{
				SchemaObjectFunctionTableReference t = (SchemaObjectFunctionTableReference)f;
				string alias = t.Alias == null ? t.SchemaObject.BaseIdentifier.Value.ToLowerInvariant() : t.Alias.Value.ToLowerInvariant();
				string catalog = CatalogFunction(t.SchemaObject.BaseIdentifier.Value);
				if (catalog == null)
					return false;
				Emit("(" + catalog + ") AS " + Quote(alias));
				return true;
			}
			if (f is ColumnReferenceExpression)
				return ColumnReference((ColumnReferenceExpression)f);
			if (f is SelectStarExpression)
			{
				MultiPartIdentifier q = ((SelectStarExpression)f).Qualifier;
				Emit(q == null || q.Identifiers.Count == 0 ? "*" : Quote(Qualifier(q.Identifiers.Last().Value)) + ".*");
				return true;
			}
			if (f is FunctionCall)
				return Function((FunctionCall)f);
			if (f is ConvertCall)
			{
				ConvertCall c = (ConvertCall)f;
				Emit("CAST(" + Sql(c.Parameter) + " AS " + CastType(c.DataType) + ")");
				return true;
			}
			if (f is CastCall)
			{
				CastCall c = (CastCall)f;
				// CAST(FLOOR(CAST(d AS float)) AS datetime): the date part of d
				FunctionCall floor = c.Parameter as FunctionCall;
				if (floor != null && floor.FunctionName.Value.Equals("FLOOR", StringComparison.OrdinalIgnoreCase) && floor.Parameters.Count == 1
					&& floor.Parameters[0] is CastCall && CastType(((CastCall)floor.Parameters[0]).DataType) == "DOUBLE" && CastType(c.DataType).StartsWith("DATETIME"))
				{
					Emit("CAST(DATE(" + Sql(((CastCall)floor.Parameters[0]).Parameter) + ") AS DATETIME(3))");
					return true;
				}
				Emit("CAST(" + Sql(c.Parameter) + " AS " + CastType(c.DataType) + ")");
				return true;
			}
			if (f is IIfCall)
			{
				IIfCall c = (IIfCall)f;
				Emit("IF(" + Sql(c.Predicate) + ", " + Sql(c.ThenExpression) + ", " + Sql(c.ElseExpression) + ")");
				return true;
			}
			if (f is ParameterlessCall)
			{
				ParameterlessCall c = (ParameterlessCall)f;
				Emit(c.ParameterlessCallType == ParameterlessCallType.CurrentTimestamp ? "NOW(3)" : "SUBSTRING_INDEX(CURRENT_USER(), '@', 1)");
				return true;
			}
			if (f is GlobalVariableExpression)
			{
				Emit(GlobalVariable(((GlobalVariableExpression)f).Name));
				return true;
			}
			if (f is BinaryExpression)
			{
				BinaryExpression b = (BinaryExpression)f;
				if (b.BinaryExpressionType != BinaryExpressionType.Add || !IsString(b))
					return false;
				List<ScalarExpression> parts = new List<ScalarExpression>();
				Flatten(b, parts);
				Emit("CONCAT(" + String.Join(", ", parts.Select(p => Sql(p))) + ")");
				return true;
			}
			if (f is QuerySpecification)
			{
				QuerySpecification q = (QuerySpecification)f;
				string qualifier = m_defaultQualifier;
				m_defaultQualifier = null;
				QualifiedJoin full = q.FromClause != null && q.FromClause.TableReferences.Count == 1 ? q.FromClause.TableReferences[0] as QualifiedJoin : null;
				if (full != null && full.QualifiedJoinType == QualifiedJoinType.FullOuter && m_fullJoinAs == null)
					FullJoin(q, full);
				else
				{
					RenderRange(q.FirstTokenIndex, q.LastTokenIndex, q);
					Limit(q.TopRowFilter, q.OffsetClause);
				}
				m_defaultQualifier = qualifier;
				return true;
			}
			if (f is QualifiedJoin)
			{
				QualifiedJoin j = (QualifiedJoin)f;
				if (j.QualifiedJoinType != QualifiedJoinType.FullOuter)
					return false;
				if (m_fullJoinAs == null)
					throw new StandInException(156, "FULL OUTER JOIN is available on this server only as the one join of a query's FROM.");
				Emit(Sql(j.FirstTableReference) + " " + m_fullJoinAs + " JOIN " + Sql(j.SecondTableReference) + " ON " + Sql(j.SearchCondition));
				return true;
			}
			if (f is WhereClause)
			{
				if (f != m_extraWhere)
					return false;
				Emit("WHERE (" + Sql(((WhereClause)f).SearchCondition) + ") AND " + m_extraCondition);
				return true;
			}
			if (f is FromClause)
			{
				if (f != m_extraFrom)
					return false;
				RenderRange(f.FirstTokenIndex, f.LastTokenIndex, f);
				Emit("WHERE " + m_extraCondition);
				return true;
			}
			if (f is UpdateSpecification)
				return Update((UpdateSpecification)f);
			if (f is DeleteSpecification)
			{
				DeleteSpecification d = (DeleteSpecification)f;
				if (d.FromClause == null)
				{
					// DELETE [FROM] t WHERE …: MariaDB needs the FROM
					Emit("DELETE FROM " + Sql(d.Target));
					if (d.WhereClause != null)
						Emit(Sql(d.WhereClause));
				}
				else
					DeleteFrom(d);
				Limit(d.TopRowFilter, null);
				return true;
			}
			if (f is ExistsPredicate)
			{
				Emit("EXISTS (" + Sql(((ExistsPredicate)f).Subquery.QueryExpression) + ")");
				return true;
			}
			if (f is TopRowFilter || f is OffsetClause)
				return true; // written as LIMIT at the end of the query
			if (f is SelectScalarExpression)
			{
				SelectScalarExpression s = (SelectScalarExpression)f;
				Render(s.Expression);
				if (s.ColumnName != null)
					Emit("AS " + Quote(s.ColumnName.Identifier != null ? s.ColumnName.Identifier.Value : s.ColumnName.Value));
				return true;
			}
			if (f is SelectSetVariable)
			{
				Render(((SelectSetVariable)f).Expression);
				return true;
			}
			if (f is DataTypeReference)
			{
				Emit(ColumnType((DataTypeReference)f));
				return true;
			}
			return false;
		}

		/// <summary>
		/// SELECT … FROM a FULL JOIN b ON a.x = b.x …: MariaDB has no FULL JOIN, so the query is the rows of a LEFT
		/// JOIN, UNION ALL the rows of a RIGHT JOIN that have no row of a (a.x IS NULL).
		/// </summary>
		private void FullJoin(QuerySpecification q, QualifiedJoin join)
		{
			string leftColumn = null;
			HashSet<string> leftNames = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
			TableReferenceWithAlias left = join.FirstTableReference as TableReferenceWithAlias;
			if (left != null && left.Alias != null)
				leftNames.Add(left.Alias.Value);
			if (join.FirstTableReference is NamedTableReference)
				leftNames.Add(((NamedTableReference)join.FirstTableReference).SchemaObject.BaseIdentifier.Value);
			foreach (BooleanComparisonExpression c in Comparisons(join.SearchCondition))
			{
				foreach (ScalarExpression side in new[] { c.FirstExpression, c.SecondExpression })
				{
					ColumnReferenceExpression column = side as ColumnReferenceExpression;
					if (leftColumn == null && column != null && column.MultiPartIdentifier.Identifiers.Count >= 2
						&& leftNames.Contains(column.MultiPartIdentifier.Identifiers[column.MultiPartIdentifier.Identifiers.Count - 2].Value))
						leftColumn = Sql(column);
				}
			}
			if (leftColumn == null)
				throw new StandInException(156, "FULL OUTER JOIN needs an equality on a column of its first table on this server.");
			m_fullJoinAs = "LEFT";
			string leftRows = Sql(q);
			m_fullJoinAs = "RIGHT";
			m_extraCondition = leftColumn + " IS NULL";
			if (q.WhereClause != null)
				m_extraWhere = q.WhereClause;
			else
				m_extraFrom = q.FromClause;
			string rightRows = Sql(q);
			m_fullJoinAs = null;
			m_extraWhere = null;
			m_extraFrom = null;
			m_extraCondition = null;
			Emit("(" + leftRows + ") UNION ALL (" + rightRows + ")");
		}

		private static IEnumerable<BooleanComparisonExpression> Comparisons(BooleanExpression e)
		{
			while (e is BooleanParenthesisExpression)
				e = ((BooleanParenthesisExpression)e).Expression;
			BooleanBinaryExpression b = e as BooleanBinaryExpression;
			if (b != null && b.BinaryExpressionType == BooleanBinaryExpressionType.And)
				return Comparisons(b.FirstExpression).Concat(Comparisons(b.SecondExpression));
			BooleanComparisonExpression c = e as BooleanComparisonExpression;
			return c != null && c.ComparisonType == BooleanComparisonType.Equals ? new[] { c } : new BooleanComparisonExpression[0];
		}

		private void Limit(TopRowFilter top, OffsetClause offset)
		{
			if (offset != null)
			{
				Emit("LIMIT " + (offset.FetchExpression == null ? "18446744073709551615" : Bare(offset.FetchExpression)) + " OFFSET " + Bare(offset.OffsetExpression));
			}
			else if (top != null)
				Emit("LIMIT " + Bare(top.Expression));
		}

		private string Bare(ScalarExpression e)
		{
			while (e is ParenthesisExpression)
				e = ((ParenthesisExpression)e).Expression;
			return Sql(e);
		}

		/// <summary>The FROM's tables, listed through joins.</summary>
		private static IEnumerable<TableReference> Tables(FromClause from)
		{
			Stack<TableReference> pending = new Stack<TableReference>(from.TableReferences.Reverse());
			while (pending.Count > 0)
			{
				TableReference t = pending.Pop();
				JoinTableReference join = t as JoinTableReference;
				if (join != null)
				{
					pending.Push(join.SecondTableReference);
					pending.Push(join.FirstTableReference);
				}
				else
					yield return t;
			}
		}

		/// <summary>
		/// The name under which a DELETE/UPDATE … FROM target appears in its FROM clause (its alias when the FROM
		/// names the table with one), or null when the FROM does not hold it.
		/// </summary>
		private static NamedTableReference TargetInFrom(TableReference target, FromClause from)
		{
			NamedTableReference named = target as NamedTableReference;
			if (named == null)
				return null;
			string name = named.SchemaObject.BaseIdentifier.Value;
			foreach (TableReference t in Tables(from))
			{
				NamedTableReference candidate = t as NamedTableReference;
				if (candidate == null)
					continue;
				if (candidate.Alias != null && candidate.Alias.Value.Equals(name, StringComparison.OrdinalIgnoreCase))
					return candidate;
				if (candidate.SchemaObject.BaseIdentifier.Value.Equals(name, StringComparison.OrdinalIgnoreCase))
					return candidate;
			}
			return null;
		}

		private static string TargetName(NamedTableReference t)
		{
			return (t.Alias != null ? t.Alias.Value : t.SchemaObject.BaseIdentifier.Value).ToLowerInvariant();
		}

		/// <summary>
		/// DELETE t FROM …: MariaDB deletes from one table with a subquery on the same table only in its
		/// single-table form, so DELETE FROM T FROM T AS a WHERE … becomes DELETE FROM T WHERE … with a read as T.
		/// </summary>
		private void DeleteFrom(DeleteSpecification d)
		{
			NamedTableReference inFrom = TargetInFrom(d.Target, d.FromClause);
			List<TableReference> tables = Tables(d.FromClause).ToList();
			if (inFrom != null && d.FromClause.TableReferences.Count == 1 && tables.Count == 1)
			{
				string table = inFrom.SchemaObject.BaseIdentifier.Value.ToLowerInvariant();
				if (inFrom.Alias != null)
					m_renames[inFrom.Alias.Value.ToLowerInvariant()] = table;
				Emit("DELETE FROM " + ObjectName(inFrom.SchemaObject));
				if (d.WhereClause != null)
					Emit(Sql(d.WhereClause));
				if (inFrom.Alias != null)
					m_renames.Remove(inFrom.Alias.Value.ToLowerInvariant());
				return;
			}
			if (inFrom != null)
				Emit("DELETE " + Quote(TargetName(inFrom)) + " " + Sql(d.FromClause));
			else
				Emit("DELETE " + Quote(TargetName((NamedTableReference)d.Target)) + " FROM " + Sql(d.Target) + ", " + String.Join(", ", d.FromClause.TableReferences.Select(t => Sql(t))));
			if (d.WhereClause != null)
				Emit(Sql(d.WhereClause));
		}

		private bool Update(UpdateSpecification u)
		{
			if (u.FromClause == null)
			{
				RenderRange(u.FirstTokenIndex, u.LastTokenIndex, u);
				Limit(u.TopRowFilter, null);
				return true;
			}
			// UPDATE a SET … FROM t a JOIN …  →  UPDATE t a JOIN … SET a.… WHERE …
			NamedTableReference inFrom = TargetInFrom(u.Target, u.FromClause);
			string target = inFrom != null ? TargetName(inFrom) : u.Target is NamedTableReference ? TargetName((NamedTableReference)u.Target) : null;
			Emit("UPDATE " + (inFrom == null ? Sql(u.Target) + ", " : "") + String.Join(", ", u.FromClause.TableReferences.Select(t => Sql(t))) + " SET");
			Emit(String.Join(", ", u.SetClauses.Select(c => SetClause(c, target))));
			if (u.WhereClause != null)
				Emit(Sql(u.WhereClause));
			return true;
		}

		private string SetClause(SetClause c, string qualifier)
		{
			AssignmentSetClause a = c as AssignmentSetClause;
			if (a == null || a.Column == null || qualifier == null || a.Column.MultiPartIdentifier.Identifiers.Count > 1)
				return Sql(c);
			return Quote(qualifier) + "." + Quote(a.Column.MultiPartIdentifier.Identifiers.Last().Value) + " = " + Sql(a.NewValue);
		}

		private bool ColumnReference(ColumnReferenceExpression c)
		{
			if (c.ColumnType == Microsoft.SqlServer.TransactSql.ScriptDom.ColumnType.Wildcard)
			{
				if (c.MultiPartIdentifier == null || c.MultiPartIdentifier.Identifiers.Count == 0)
					Emit("*");
				else
					Emit(Quote(Qualifier(c.MultiPartIdentifier.Identifiers.Last().Value)) + ".*");
				return true;
			}
			if (c.MultiPartIdentifier == null)
				return false;
			IList<Identifier> parts = c.MultiPartIdentifier.Identifiers;
			StringBuilder sb = new StringBuilder();
			if (parts.Count >= 2)
				sb.Append(Quote(Qualifier(parts[parts.Count - 2].Value))).Append('.');
			else if (m_defaultQualifier != null)
				sb.Append(Quote(m_defaultQualifier)).Append('.');
			sb.Append(Quote(parts[parts.Count - 1].Value));
			Emit(sb.ToString());
			return true;
		}

		private string Qualifier(string name)
		{
			string key = name.ToLowerInvariant();
			string renamed;
			return m_renames.TryGetValue(key, out renamed) ? renamed : key;
		}

		private string GlobalVariable(string name)
		{
			switch (name.ToUpperInvariant())
			{
				// LAST_INSERT_ID() gives the first value generated by a multi-row insert. SQL
				// Server's @@IDENTITY and SCOPE_IDENTITY give the last one, and @@IDENTITY also
				// counts inserts made by triggers.
				case "@@IDENTITY": return "LAST_INSERT_ID()";
				case "@@ROWCOUNT": return m_session.LastRowCount.ToString(CultureInfo.InvariantCulture);
				case "@@TRANCOUNT": return m_session.TranCount.ToString(CultureInfo.InvariantCulture);
				case "@@SPID": return "CONNECTION_ID()";
				case "@@SERVERNAME": return "@@hostname";
				// @@ERROR is always 0 here. SQL Server gives the number of the error raised by the
				// previous statement.
				case "@@ERROR": return "0";
				default: return name.ToLowerInvariant();
			}
		}

		private bool Function(FunctionCall f)
		{
			if (f.CallTarget != null)
				return false;
			string name = f.FunctionName.Value.ToUpperInvariant();
			IList<ScalarExpression> p = f.Parameters;
			string sql;
			switch (name)
			{
				case "GETDATE":
				case "SYSDATETIME":
					// SYSDATETIME and SYSUTCDATETIME keep milliseconds here (precision 3). SQL
					// Server returns datetime2(7), with 100-nanosecond steps.
					sql = "NOW(3)";
					break;
				case "GETUTCDATE":
				case "SYSUTCDATETIME":
					sql = "UTC_TIMESTAMP(3)";
					break;
				case "ISNULL":
					sql = "IFNULL(" + Args(p, 0) + ")";
					break;
				case "LEN":
					sql = "CHAR_LENGTH(RTRIM(" + Args(p, 0) + "))";
					break;
				case "DATALENGTH":
					// LENGTH counts the bytes of the utf8mb4 text. SQL Server's DATALENGTH counts
					// two bytes per character for nvarchar, so DATALENGTH(N'abc') is 6 there and 3
					// here.
					sql = "LENGTH(" + Args(p, 0) + ")";
					break;
				case "NEWID":
				case "NEWSEQUENTIALID":
					// NEWSEQUENTIALID gives an ordinary UUID() here. SQL Server gives values that
					// increase from one call to the next on the same machine.
					sql = "UUID()";
					break;
				case "SCOPE_IDENTITY":
					sql = "LAST_INSERT_ID()";
					break;
				case "IDENT_CURRENT":
					// For a table that has had no inserts, AUTO_INCREMENT - 1 gives seed minus
					// one: 0 with the default seed 1. SQL Server's IDENT_CURRENT gives the seed
					// itself, 1.
					sql = "(SELECT AUTO_INCREMENT - 1 FROM information_schema.TABLES WHERE TABLE_SCHEMA = DATABASE() AND TABLE_NAME = " + BareName(Sql(p[0])) + ")";
					break;
				case "CHARINDEX":
					sql = "LOCATE(" + Args(p, 0) + ")";
					break;
				case "REPLICATE":
					sql = "REPEAT(" + Args(p, 0) + ")";
					break;
				case "STUFF":
					sql = "INSERT(" + Args(p, 0) + ")";
					break;
				case "COUNT_BIG":
					sql = "COUNT(" + (f.UniqueRowFilter == UniqueRowFilter.Distinct ? "DISTINCT " : "") + (p.Count == 0 ? "*" : Args(p, 0)) + ")";
					break;
				case "DATEADD":
					sql = DateUnit(PartName(p[0])) == "MILLISECOND"
						? "DATE_ADD(" + Sql(p[2]) + ", INTERVAL (" + Sql(p[1]) + ") * 1000 MICROSECOND)"
						: "DATE_ADD(" + Sql(p[2]) + ", INTERVAL " + Sql(p[1]) + " " + DateUnit(PartName(p[0])) + ")";
					break;
				case "DATEDIFF":
					// TIMESTAMPDIFF counts whole units elapsed, whereas SQL Server's DATEDIFF
					// counts boundaries crossed. DATEDIFF(hour, 10:59, 11:01) is 1 in SQL Server
					// but 0 here.
					sql = DateUnit(PartName(p[0])) == "MILLISECOND"
						? "(TIMESTAMPDIFF(MICROSECOND, " + Sql(p[1]) + ", " + Sql(p[2]) + ") DIV 1000)"
						: "TIMESTAMPDIFF(" + DateUnit(PartName(p[0])) + ", " + Sql(p[1]) + ", " + Sql(p[2]) + ")";
					break;
				case "DATEPART":
				{
					string unit = DateUnit(PartName(p[0]));
					// DAYOFWEEK always gives 1 for Sunday. SQL Server's DATEPART(weekday, …)
					// shifts with SET DATEFIRST.
					sql = unit == "WEEKDAY" ? "DAYOFWEEK(" + Sql(p[1]) + ")"
						: unit == "DAYOFYEAR" ? "DAYOFYEAR(" + Sql(p[1]) + ")"
						: unit == "MILLISECOND" ? "(MICROSECOND(" + Sql(p[1]) + ") DIV 1000)"
						: "EXTRACT(" + unit + " FROM " + Sql(p[1]) + ")";
					break;
				}
				case "OBJECT_ID":
					// BareName keeps only the last dotted part, so OBJECT_ID('otherdb.dbo.t')
					// looks in the current database, and a second type argument is ignored. SQL
					// Server looks in the named database and returns NULL when the object's type
					// differs.
					sql = "(SELECT " + ObjectId + " FROM information_schema.TABLES WHERE TABLE_SCHEMA = DATABASE() AND TABLE_NAME = " + BareName(Sql(p[0])) + ")";
					break;
				case "DB_ID":
					sql = "(SELECT " + DatabaseId + " FROM information_schema.SCHEMATA WHERE SCHEMA_NAME = " + (p.Count == 0 ? "DATABASE()" : "LOWER(" + Sql(p[0]) + ")") + ")";
					break;
				case "DB_NAME":
					sql = p.Count == 0 ? Literal(m_session.Database) : "(SELECT SCHEMA_NAME FROM information_schema.SCHEMATA WHERE " + DatabaseId + " = " + Sql(p[0]) + ")";
					break;
				case "SERVERPROPERTY":
					sql = ServerProperty(PartName(p[0]));
					break;
				case "DATABASEPROPERTYEX":
				{
					string property = PartName(p[1]).ToLowerInvariant();
					// Only Collation and Status are answered here, and Status is always 'ONLINE';
					// every other property gives NULL. SQL Server answers many more, such as
					// Recovery or Updateability.
					string column = property == "collation" ? "DEFAULT_COLLATION_NAME" : property == "status" ? "'ONLINE'" : "NULL";
					sql = "(SELECT " + column + " FROM information_schema.SCHEMATA WHERE SCHEMA_NAME = LOWER(" + Sql(p[0]) + "))";
					break;
				}
				case "USER_NAME":
				case "SUSER_NAME":
				case "SUSER_SNAME":
					// All three give the login part of CURRENT_USER(), and any argument is
					// ignored. SQL Server's USER_NAME gives the database user (dbo, for example),
					// not the login.
					sql = "SUBSTRING_INDEX(CURRENT_USER(), '@', 1)";
					break;
				case "HOST_NAME":
					sql = Literal(m_session.HostName ?? "");
					break;
				case "APP_NAME":
					sql = Literal(m_session.AppName ?? "");
					break;
				default:
					Emit(f.FunctionName.Value);
					RenderRange(f.FunctionName.LastTokenIndex + 1, f.LastTokenIndex, f);
					return true;
			}
			Emit(sql);
			return true;
		}

		/// <summary>The table name in an OBJECT_ID argument such as 'dbo.[Table]', lowercased.</summary>
		private static string BareName(string argumentSql)
		{
			return "LOWER(SUBSTRING_INDEX(REPLACE(REPLACE(" + argumentSql + ", '[', ''), ']', ''), '.', -1))";
		}

		private static string ServerProperty(string property)
		{
			switch (property.ToLowerInvariant())
			{
				case "productversion": return "SUBSTRING_INDEX(VERSION(), '-', 1)";
				case "collation": return "@@collation_server";
				case "machinename":
				case "servername":
				case "computernamephysicalnetbios": return "@@hostname";
				case "edition": return "@@version_comment";
				// Properties not listed here give NULL, and ProductVersion is MariaDB's version
				// string. SQL Server answers many more properties, such as ProductLevel or
				// EngineEdition.
				default: return "NULL";
			}
		}

		// ---------------------------------------------------------------- catalog

		private static string CatalogView(SchemaObjectName name)
		{
			string schema = name.SchemaIdentifier == null ? "" : name.SchemaIdentifier.Value.ToLowerInvariant();
			string view = name.BaseIdentifier.Value.ToLowerInvariant();
			if (schema == "information_schema")
			{
				switch (view)
				{
					case "tables":
						return "SELECT TABLE_SCHEMA AS TABLE_CATALOG, 'dbo' AS TABLE_SCHEMA, " + Ci("TABLE_NAME") + " AS TABLE_NAME, IF(TABLE_TYPE = 'VIEW', 'VIEW', 'BASE TABLE') AS TABLE_TYPE FROM information_schema.TABLES WHERE TABLE_SCHEMA = DATABASE()";
					case "columns":
						return "SELECT TABLE_SCHEMA AS TABLE_CATALOG, 'dbo' AS TABLE_SCHEMA, " + Ci("TABLE_NAME") + " AS TABLE_NAME, " + Ci("COLUMN_NAME") + " AS COLUMN_NAME, ORDINAL_POSITION, COLUMN_DEFAULT, IS_NULLABLE, DATA_TYPE, CHARACTER_MAXIMUM_LENGTH, NUMERIC_PRECISION, NUMERIC_SCALE FROM information_schema.COLUMNS WHERE TABLE_SCHEMA = DATABASE()";
					default:
						return "SELECT * FROM information_schema." + Quote(view.ToUpperInvariant()) + " WHERE TABLE_SCHEMA = DATABASE()";
				}
			}
			if (schema != "sys" && !(schema == "" || schema == "dbo") )
				return null;
			switch (view)
			{
				case "databases":
				case "sysdatabases":
					// Every database shows state 0, 'ONLINE', here, and ALTER DATABASE … SET
					// OFFLINE is ignored. SQL Server reports OFFLINE, RESTORING and other states
					// in these columns.
					return "SELECT " + Ci("SCHEMA_NAME") + " AS name, " + DatabaseId + " AS database_id, " + DatabaseId + " AS dbid, DEFAULT_COLLATION_NAME AS collation_name, 0 AS state, 'ONLINE' AS state_desc FROM information_schema.SCHEMATA";
				case "objects":
				case "tables":
				case "views":
				case "sysobjects":
				{
					string filter = view == "tables" ? " AND TABLE_TYPE = 'BASE TABLE'" : view == "views" ? " AND TABLE_TYPE = 'VIEW'" : "";
					if (schema == "" && view != "sysobjects")
						return null;
					// Only tables and views are listed, and object ids come from a hash of the
					// name. SQL Server's sys.objects also lists constraints, procedures, functions
					// and system objects, with ids it assigns itself.
					return "SELECT " + Ci("TABLE_NAME") + " AS name, " + ObjectId + " AS object_id, " + ObjectId + " AS id, 1 AS schema_id, IF(TABLE_TYPE = 'VIEW', 'V', 'U') AS type, IF(TABLE_TYPE = 'VIEW', 'V', 'U') AS xtype, IF(TABLE_TYPE = 'VIEW', 'VIEW', 'USER_TABLE') AS type_desc, CREATE_TIME AS create_date, IFNULL(UPDATE_TIME, CREATE_TIME) AS modify_date FROM information_schema.TABLES WHERE TABLE_SCHEMA = DATABASE()" + filter;
				}
				case "columns":
				case "syscolumns":
					if (schema == "" && view != "syscolumns")
						return null;
					// max_length here is CHARACTER_MAXIMUM_LENGTH: characters, NULL for non-text
					// columns. SQL Server gives bytes: 4 for int, twice the length for nvarchar,
					// and -1 for (max).
					return "SELECT " + ObjectId + " AS object_id, " + ObjectId + " AS id, " + Ci("COLUMN_NAME") + " AS name, ORDINAL_POSITION AS column_id, ORDINAL_POSITION AS colid, IF(IS_NULLABLE = 'YES', 1, 0) AS is_nullable, IF(EXTRA LIKE '%auto_increment%', 1, 0) AS is_identity, CHARACTER_MAXIMUM_LENGTH AS max_length, NUMERIC_PRECISION AS `precision`, NUMERIC_SCALE AS scale FROM information_schema.COLUMNS WHERE TABLE_SCHEMA = DATABASE()";
				case "indexes":
				case "sysindexes":
					if (schema == "" && view != "sysindexes")
						return null;
					// Only indexes MariaDB reports are listed, with type 1 for the primary key and
					// 2 otherwise. SQL Server also lists a heap row with index_id 0 for a table
					// without a clustered index, and numbers its other indexes in order rather
					// than from a hash of the name.
					return "SELECT DISTINCT " + ObjectId + " AS object_id, " + ObjectId + " AS id, " + Ci("INDEX_NAME") + " AS name, " + IndexId + " AS index_id, " + IndexId + " AS indid, IF(NON_UNIQUE = 0, 1, 0) AS is_unique, IF(INDEX_NAME = 'PRIMARY', 1, 0) AS is_primary_key, IF(INDEX_NAME = 'PRIMARY', 1, 2) AS type FROM information_schema.STATISTICS WHERE TABLE_SCHEMA = DATABASE()";
				case "index_columns":
					if (schema == "")
						return null;
					return "SELECT " + ObjectId + " AS object_id, " + IndexId + " AS index_id, SEQ_IN_INDEX AS index_column_id, SEQ_IN_INDEX AS key_ordinal, (SELECT c.ORDINAL_POSITION FROM information_schema.COLUMNS c WHERE c.TABLE_SCHEMA = s.TABLE_SCHEMA AND c.TABLE_NAME = s.TABLE_NAME AND c.COLUMN_NAME = s.COLUMN_NAME) AS column_id, 0 AS is_included_column FROM information_schema.STATISTICS s WHERE TABLE_SCHEMA = DATABASE()";
				case "schemas":
					if (schema == "")
						return null;
					// Only dbo is listed here. SQL Server's sys.schemas also holds sys, guest,
					// INFORMATION_SCHEMA and the db_ role schemas.
					return "SELECT 'dbo' AS name, 1 AS schema_id";
				default:
					return null;
			}
		}

		private static string CatalogFunction(string name)
		{
			switch (name.ToLowerInvariant())
			{
				case "fn_helpcollations":
					// MariaDB's collation names are listed, each with its own name as the
					// description. SQL Server lists its own collations with a text description.
					return "SELECT " + Ci("COLLATION_NAME") + " AS name, COLLATION_NAME AS description FROM information_schema.COLLATIONS";
				case "dm_db_index_physical_stats":
					// The function's arguments are ignored, so every index of the current database
					// is listed, with fragmentation estimated from DATA_FREE. SQL Server filters
					// by the database, object and index given.
					return "SELECT DISTINCT " + ObjectId.Replace("TABLE_", "s.TABLE_") + " AS object_id, " + IndexId + " AS index_id, 100.0 * t.DATA_FREE / NULLIF(t.DATA_LENGTH + t.INDEX_LENGTH + t.DATA_FREE, 0) AS avg_fragmentation_in_percent FROM information_schema.STATISTICS s JOIN information_schema.TABLES t ON t.TABLE_SCHEMA = s.TABLE_SCHEMA AND t.TABLE_NAME = s.TABLE_NAME WHERE s.TABLE_SCHEMA = DATABASE()";
				default:
					return null;
			}
		}

		// ---------------------------------------------------------------- types and DDL

		private static string TypeName(DataTypeReference type, out IList<Literal> parameters)
		{
			SqlDataTypeReference sqlType = type as SqlDataTypeReference;
			parameters = sqlType != null ? sqlType.Parameters : new List<Literal>();
			if (type is XmlDataTypeReference)
				return "xml";
			return type.Name.BaseIdentifier.Value.ToLowerInvariant();
		}

		private static bool IsMax(IList<Literal> parameters)
		{
			return parameters.Count > 0 && parameters[0] is MaxLiteral;
		}

		private static int Size(IList<Literal> parameters, int index, int none)
		{
			int n;
			return parameters.Count > index && Int32.TryParse(parameters[index].Value, out n) ? n : none;
		}

		/// <summary>The MariaDB column type for a T-SQL one.</summary>
		private static string ColumnType(DataTypeReference type)
		{
			IList<Literal> p;
			string name = TypeName(type, out p);
			switch (name)
			{
				case "int": return "INT";
				case "bigint": return "BIGINT";
				case "smallint": return "SMALLINT";
				case "tinyint": return "TINYINT UNSIGNED";
				// TINYINT(1) keeps any small number, so 5 is stored as 5. A SQL Server bit column
				// stores every nonzero value as 1.
				case "bit": return "TINYINT(1)";
				case "float": return Size(p, 0, 53) <= 24 ? "FLOAT" : "DOUBLE";
				case "real": return "FLOAT";
				case "decimal":
				case "numeric": return "DECIMAL(" + Size(p, 0, 18) + ", " + Size(p, 1, 0) + ")";
				case "money": return "DECIMAL(19, 4)";
				case "smallmoney": return "DECIMAL(10, 4)";
				case "char":
				case "nchar": return Size(p, 0, 1) <= 255 ? "CHAR(" + Size(p, 0, 1) + ")" : "VARCHAR(" + Size(p, 0, 1) + ")";
				case "varchar":
				case "nvarchar":
					if (IsMax(p)) return "LONGTEXT";
					// TEXT accepts far longer values than the declared size. SQL Server rejects a
					// value longer than varchar(n) with a truncation error.
					return Size(p, 0, 1) <= 768 ? "VARCHAR(" + Size(p, 0, 1) + ")" : "TEXT";
				case "sysname": return "VARCHAR(128)";
				case "text":
				case "ntext":
				case "xml":
				// sql_variant values are stored as text here, so their base type is lost. SQL
				// Server keeps each value's own type.
				case "sql_variant": return "LONGTEXT";
				case "binary": return "BINARY(" + Size(p, 0, 1) + ")";
				case "varbinary":
					if (IsMax(p)) return "LONGBLOB";
					return "VARBINARY(" + Size(p, 0, 1) + ")";
				case "image": return "LONGBLOB";
				case "timestamp":
				// BINARY(8) is not filled in by the server. SQL Server sets a new rowversion value
				// on every insert and update of the row.
				case "rowversion": return "BINARY(8)";
				case "datetime":
				case "smalldatetime": return "DATETIME(3)";
				// Precision is capped at 6, so datetime2 and time with SQL Server's default of 7
				// keep microseconds only.
				case "datetime2": return "DATETIME(" + Math.Min(6, Size(p, 0, 7)) + ")";
				case "datetimeoffset": return "DATETIME(6)";
				case "date": return "DATE";
				case "time": return "TIME(" + Math.Min(6, Size(p, 0, 7)) + ")";
				case "uniqueidentifier": return "CHAR(36)";
				default: return name.ToUpperInvariant();
			}
		}

		/// <summary>The MariaDB CAST target for a T-SQL type.</summary>
		private static string CastType(DataTypeReference type)
		{
			IList<Literal> p;
			string name = TypeName(type, out p);
			switch (name)
			{
				case "int":
				case "bigint":
				case "smallint":
				case "tinyint":
				// CAST(5 AS bit) gives 5 here, not 1 as in SQL Server. Casting 300 to tinyint also
				// gives 300 here, where SQL Server raises an overflow error.
				case "bit": return "SIGNED";
				case "float":
				case "real": return "DOUBLE";
				case "decimal":
				case "numeric": return "DECIMAL(" + Size(p, 0, 18) + ", " + Size(p, 1, 0) + ")";
				case "money":
				case "smallmoney": return "DECIMAL(19, 4)";
				case "datetime":
				case "smalldatetime":
				case "datetime2":
				// All date-and-time targets become DATETIME(3). CAST(… AS datetime2) therefore
				// keeps milliseconds, where SQL Server keeps seven fractional digits, and
				// smalldatetime is not rounded to the minute.
				case "datetimeoffset": return "DATETIME(3)";
				case "date": return "DATE";
				case "time": return "TIME";
				case "uniqueidentifier": return "CHAR(36)";
				case "binary":
				case "varbinary":
				case "image": return p.Count > 0 && !IsMax(p) ? "BINARY(" + Size(p, 0, 1) + ")" : "BINARY";
				default: return p.Count > 0 && !IsMax(p) ? "CHAR(" + Size(p, 0, 1) + ")" : "CHAR";
			}
		}

		/// <summary>DECLARE @t TABLE (…): a temporary table named @t for the batch.</summary>
		public string TableVariable(DeclareTableVariableBody body)
		{
			return "CREATE TEMPORARY TABLE " + Quote(body.VariableName.Value.ToLowerInvariant()) + " (" + TableElements(body.Definition) + ")";
		}

		private string CreateTable(CreateTableStatement s)
		{
			bool temporary = s.SchemaObjectName.BaseIdentifier.Value.StartsWith("#");
			string seed;
			string elements = TableElements(s.Definition, out seed);
			return "CREATE " + (temporary ? "TEMPORARY " : "") + "TABLE " + ObjectName(s.SchemaObjectName) + " (" + elements + ")"
				+ (seed != null ? " AUTO_INCREMENT = " + seed : "");
		}

		private string TableElements(TableDefinition definition)
		{
			string seed;
			return TableElements(definition, out seed);
		}

		private string TableElements(TableDefinition definition, out string seed)
		{
			List<string> parts = new List<string>();
			List<string> keyColumns = new List<string>();
			foreach (ConstraintDefinition c in definition.TableConstraints)
			{
				UniqueConstraintDefinition u = c as UniqueConstraintDefinition;
				if (u != null)
					keyColumns.AddRange(u.Columns.Select(col => col.Column.MultiPartIdentifier.Identifiers.Last().Value.ToLowerInvariant()));
			}
			seed = null;
			List<string> extra = new List<string>();
			foreach (ColumnDefinition c in definition.ColumnDefinitions)
			{
				parts.Add(Column(c, extra, keyColumns));
				if (c.IdentityOptions != null && c.IdentityOptions.IdentitySeed != null)
				{
					string value = Sql(c.IdentityOptions.IdentitySeed);
					if (value != "1")
						seed = value;
				}
			}
			foreach (ConstraintDefinition c in definition.TableConstraints)
				parts.Add(Constraint(c));
			parts.AddRange(extra);
			return String.Join(", ", parts);
		}

		/// <summary>A column definition; an identity column not in a key gets a KEY of its own (extra).</summary>
		private string Column(ColumnDefinition c, List<string> extra, List<string> keyColumns)
		{
			StringBuilder sb = new StringBuilder();
			sb.Append(Quote(c.ColumnIdentifier.Value));
			if (c.ComputedColumnExpression != null)
				return sb.Append(" AS (").Append(Sql(c.ComputedColumnExpression)).Append(")").ToString();
			sb.Append(' ').Append(ColumnType(c.DataType));
			if (c.Collation != null)
				sb.Append(" COLLATE ").Append(Collation(c.Collation.Value));
			bool inKey = false;
			foreach (ConstraintDefinition k in c.Constraints)
			{
				if (k is NullableConstraintDefinition)
					sb.Append(((NullableConstraintDefinition)k).Nullable ? " NULL" : " NOT NULL");
				else if (k is UniqueConstraintDefinition)
				{
					inKey = true;
					sb.Append(((UniqueConstraintDefinition)k).IsPrimaryKey ? " PRIMARY KEY" : " UNIQUE");
				}
				else if (k is CheckConstraintDefinition)
					sb.Append(" CHECK (").Append(Sql(((CheckConstraintDefinition)k).CheckCondition)).Append(")");
				else if (k is ForeignKeyConstraintDefinition && extra != null)
					extra.Add(ForeignKey((ForeignKeyConstraintDefinition)k, new[] { c.ColumnIdentifier.Value }));
			}
			if (c.DefaultConstraint != null)
				sb.Append(" DEFAULT (").Append(Sql(c.DefaultConstraint.Expression)).Append(")");
			if (c.IdentityOptions != null)
			{
				sb.Append(" AUTO_INCREMENT");
				// When a column is added by ALTER TABLE (no extra list), an identity column
				// outside a key is made UNIQUE here. SQL Server puts no uniqueness on an identity
				// column by itself.
				if (!inKey)
				{
					if (extra != null && keyColumns != null && !keyColumns.Contains(c.ColumnIdentifier.Value.ToLowerInvariant()))
						extra.Add("KEY (" + Quote(c.ColumnIdentifier.Value) + ")");
					else if (extra == null)
						sb.Append(" UNIQUE");
				}
			}
			return sb.ToString();
		}

		private string Constraint(ConstraintDefinition c)
		{
			string name = c.ConstraintIdentifier == null ? "" : "CONSTRAINT " + Quote(c.ConstraintIdentifier.Value) + " ";
			UniqueConstraintDefinition u = c as UniqueConstraintDefinition;
			if (u != null)
				return name + (u.IsPrimaryKey ? "PRIMARY KEY" : "UNIQUE") + " (" + String.Join(", ", u.Columns.Select(col => Quote(col.Column.MultiPartIdentifier.Identifiers.Last().Value) + (col.SortOrder == SortOrder.Descending ? " DESC" : ""))) + ")";
			ForeignKeyConstraintDefinition f = c as ForeignKeyConstraintDefinition;
			if (f != null)
				return ForeignKey(f, f.Columns.Select(col => col.Value));
			CheckConstraintDefinition k = c as CheckConstraintDefinition;
			if (k != null)
				return name + "CHECK (" + Sql(k.CheckCondition) + ")";
			DefaultConstraintDefinition d = c as DefaultConstraintDefinition;
			// A table-level DEFAULT constraint (… DEFAULT x FOR column) always fails here with
			// error 156. SQL Server accepts it.
			if (d != null)
				throw new StandInException(156, "A table-level DEFAULT constraint is not available on this server.");
			return Sql(c);
		}

		private string ForeignKey(ForeignKeyConstraintDefinition f, IEnumerable<string> columns)
		{
			string name = f.ConstraintIdentifier == null ? "" : "CONSTRAINT " + Quote(f.ConstraintIdentifier.Value) + " ";
			return name + "FOREIGN KEY (" + String.Join(", ", columns.Select(Quote)) + ") REFERENCES " + ObjectName(f.ReferenceTableName)
				+ " (" + String.Join(", ", f.ReferencedTableColumns.Select(col => Quote(col.Value))) + ")"
				+ Action(" ON DELETE ", f.DeleteAction) + Action(" ON UPDATE ", f.UpdateAction);
		}

		private static string Action(string prefix, DeleteUpdateAction action)
		{
			switch (action)
			{
				case DeleteUpdateAction.Cascade: return prefix + "CASCADE";
				case DeleteUpdateAction.SetNull: return prefix + "SET NULL";
				case DeleteUpdateAction.SetDefault: return prefix + "SET DEFAULT";
				default: return "";
			}
		}

		private string CreateIndex(CreateIndexStatement s)
		{
			return "CREATE " + (s.Unique ? "UNIQUE " : "") + "INDEX " + Quote(s.Name.Value) + " ON " + ObjectName(s.OnName)
				+ " (" + String.Join(", ", s.Columns.Select(col => Quote(col.Column.MultiPartIdentifier.Identifiers.Last().Value) + (col.SortOrder == SortOrder.Descending ? " DESC" : ""))) + ")";
		}

		// ---------------------------------------------------------------- MERGE

		/// <summary>
		/// MERGE as MariaDB steps: the rows to insert are taken first into a temporary table (as MERGE decides
		/// on the rows as they were), then NOT MATCHED BY SOURCE and MATCHED actions run, then the inserts.
		/// </summary>
		public List<string> Merge(MergeStatement statement)
		{
			MergeSpecification m = statement.MergeSpecification;
			// MERGE … OUTPUT always fails here with error 156. SQL Server returns the inserted and
			// deleted rows, with $action.
			if (m.OutputClause != null || m.OutputIntoClause != null)
				throw new StandInException(156, "MERGE … OUTPUT is not available on this server.");
			NamedTableReference target = (NamedTableReference)m.Target;
			string aliasName = (m.TableAlias != null ? m.TableAlias.Value : target.Alias != null ? target.Alias.Value : target.SchemaObject.BaseIdentifier.Value).ToLowerInvariant();
			string targetAlias = Quote(aliasName);
			string targetName = ObjectName(target.SchemaObject);
			string scope = "1 = 1";
			// MERGE into a CTE (WITH tgt AS (SELECT * FROM T [a] WHERE …) MERGE tgt …): into T, on the rows the CTE keeps
			CommonTableExpression cte = statement.WithCtesAndXmlNamespaces == null ? null : statement.WithCtesAndXmlNamespaces.CommonTableExpressions
				.FirstOrDefault(c => c.ExpressionName.Value.Equals(target.SchemaObject.BaseIdentifier.Value, StringComparison.OrdinalIgnoreCase));
			if (cte != null)
			{
				QuerySpecification q = cte.QueryExpression as QuerySpecification;
				NamedTableReference table = q == null || q.FromClause == null || q.FromClause.TableReferences.Count != 1 ? null : q.FromClause.TableReferences[0] as NamedTableReference;
				if (table == null)
					throw new StandInException(156, "MERGE into a CTE other than SELECT … FROM one table WHERE … is not available on this server.");
				targetName = ObjectName(table.SchemaObject);
				if (q.WhereClause != null)
				{
					if (table.Alias != null)
						m_renames[table.Alias.Value.ToLowerInvariant()] = aliasName;
					m_renames[table.SchemaObject.BaseIdentifier.Value.ToLowerInvariant()] = aliasName;
					m_defaultQualifier = aliasName;
					scope = Sql(q.WhereClause.SearchCondition);
					m_defaultQualifier = null;
					m_renames.Clear();
				}
			}
			string source = Source(m.TableReference);
			string on = Sql(m.SearchCondition);
			string matchedTarget = targetName + " AS " + targetAlias;

			List<string> steps = new List<string>();
			List<string> after = new List<string>();
			string temp = Quote("#merge_" + Guid.NewGuid().ToString("N"));
			List<string> matchedDone = new List<string>();
			List<string> bySourceDone = new List<string>();
			foreach (MergeActionClause clause in m.ActionClauses)
			{
				string extra = clause.SearchCondition == null ? "1 = 1" : Sql(clause.SearchCondition);
				if (clause.Condition == MergeCondition.NotMatched || clause.Condition == MergeCondition.NotMatchedByTarget)
				{
					InsertMergeAction insert = (InsertMergeAction)clause.Action;
					string columns = insert.Columns.Count == 0 ? "" : " (" + String.Join(", ", insert.Columns.Select(col => Quote(col.MultiPartIdentifier.Identifiers.Last().Value))) + ")";
					ValuesInsertSource values = insert.Source as ValuesInsertSource;
					string select = values == null ? "*" : String.Join(", ", values.RowValues[0].ColumnValues.Select((v, i) => Sql(v) + " AS " + Quote("c" + i)));
					steps.Add("CREATE TEMPORARY TABLE " + temp + " AS SELECT " + select + " FROM " + source + " WHERE (" + extra + ") AND NOT EXISTS (SELECT 1 FROM " + matchedTarget + " WHERE " + on + " AND " + scope + ")");
					after.Add("INSERT INTO " + targetName + columns + " SELECT * FROM " + temp);
					after.Add("DROP TEMPORARY TABLE " + temp);
					continue;
				}
				if (clause.Condition == MergeCondition.NotMatchedBySource)
				{
					string condition = Exclude(extra, bySourceDone);
					bySourceDone.Add(extra);
					string where = "NOT EXISTS (SELECT 1 FROM " + Source(m.TableReference) + " WHERE " + on + ") AND " + condition + " AND " + scope;
					if (clause.Action is DeleteMergeAction)
						steps.Add("DELETE " + targetAlias + " FROM " + matchedTarget + " WHERE " + where);
					else
						steps.Add("UPDATE " + matchedTarget + " SET " + String.Join(", ", ((UpdateMergeAction)clause.Action).SetClauses.Select(c => SetClause(c, aliasName))) + " WHERE " + where);
					continue;
				}
				string matched = Exclude(extra, matchedDone);
				matchedDone.Add(extra);
				if (clause.Action is DeleteMergeAction)
					steps.Add("DELETE " + targetAlias + " FROM " + matchedTarget + " JOIN " + Source(m.TableReference) + " ON " + on + " WHERE " + matched + " AND " + scope);
				else
					steps.Add("UPDATE " + matchedTarget + " JOIN " + Source(m.TableReference) + " ON " + on + " SET " + String.Join(", ", ((UpdateMergeAction)clause.Action).SetClauses.Select(c => SetClause(c, aliasName))) + " WHERE " + matched + " AND " + scope);
			}
			steps.AddRange(after);
			return steps;
		}

		private static string Exclude(string condition, List<string> earlier)
		{
			return earlier.Count == 0 ? "(" + condition + ")" : "(" + condition + ") AND NOT (" + String.Join(" OR ", earlier.Select(e => "(" + e + ")")) + ")";
		}

		/// <summary>A MERGE source; USING (VALUES …) AS s(a, b) becomes a SELECT … UNION ALL derived table.</summary>
		private string Source(TableReference source)
		{
			InlineDerivedTable inline = source as InlineDerivedTable;
			if (inline == null)
				return Sql(source);
			List<string> rows = new List<string>();
			foreach (RowValue row in inline.RowValues)
			{
				List<string> values = new List<string>();
				for (int i = 0; i < row.ColumnValues.Count; i++)
					values.Add(Sql(row.ColumnValues[i]) + (rows.Count == 0 ? " AS " + Quote(inline.Columns[i].Value) : ""));
				rows.Add("SELECT " + String.Join(", ", values));
			}
			return "(" + String.Join(" UNION ALL ", rows) + ") AS " + Quote(inline.Alias.Value.ToLowerInvariant());
		}
	}
}
