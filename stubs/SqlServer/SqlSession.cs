// Stand-in for SQL Server that hands statements on to MariaDB: the MariaDB session behind one client
// connection. It runs each T-SQL statement (translated by MariaDbSql) and sends back what MariaDB answers.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.SqlServer.TransactSql.ScriptDom;
using MySqlConnector;

namespace SqlServerStandIn
{
	/// <summary>A statement that cannot run, answered as a SQL Server error.</summary>
	internal sealed class StandInException : Exception
	{
		public StandInException(int number, string message) : base(message)
		{
			Number = number;
		}

		public int Number { get; private set; }
	}

	internal sealed class SqlSession : IDisposable
	{
		private static readonly string[] s_systemDatabases = { "master", "tempdb", "model", "msdb" };
		private static readonly Regex s_variable = new Regex(@"@[\w#$@]+", RegexOptions.Compiled);

		private readonly TdsServer m_server;
		private MySqlConnectionStringBuilder m_connectionString;
		private MySqlConnection m_connection;
		private string m_loginDatabase;
		private string m_database;
		private int m_tranCount;
		private long m_tranDescriptor;
		private bool m_noCount;
		private Dictionary<string, object> m_variables = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
		private readonly List<string> m_tableVariables = new List<string>();

		public SqlSession(TdsServer server)
		{
			m_server = server;
		}

		public Version ServerVersion { get; private set; }
		public string HostName { get; private set; }
		public string AppName { get; private set; }
		public long LastRowCount { get; private set; }
		public int TranCount { get { return m_tranCount; } }
		public string Database { get { return m_database; } }

		/// <summary>Environment variable SQLSERVER_STANDIN_TRACE=1 prints each statement as MariaDB gets it.</summary>
		private static readonly bool s_trace = Environment.GetEnvironmentVariable("SQLSERVER_STANDIN_TRACE") == "1";
		public bool Killed { get; private set; }
		public bool ResetPending { get; set; }

		public IDictionary<string, object> Variables
		{
			get { return m_variables; }
		}

		public void Dispose()
		{
			if (m_connection != null)
				m_connection.Dispose();
		}

		/// <summary>MariaDB database name for a SQL Server one (names compare without case, as on SQL Server).</summary>
		public static string MariaDbName(string database)
		{
			return database.ToLowerInvariant();
		}

		private static bool IsSystemDatabase(string database)
		{
			return s_systemDatabases.Contains(database.ToLowerInvariant());
		}

		public bool Login(string user, string password, bool integrated, string database, string host, string app, TdsResponse r)
		{
			HostName = host;
			AppName = app;
			m_connectionString = new MySqlConnectionStringBuilder(m_server.MySqlConnectionString);
			if (!integrated && !String.IsNullOrEmpty(user))
			{
				m_connectionString.UserID = user;
				m_connectionString.Password = password;
			}
			m_connectionString.Database = "";
			m_connectionString.AllowUserVariables = true;
			m_connectionString.Pooling = false;
			m_connectionString.ConvertZeroDateTime = true;
			m_connectionString.CharacterSet = "utf8mb4";
			m_connectionString.DefaultCommandTimeout = 0;
			try
			{
				Open();
			}
			catch (MySqlException ex)
			{
				if (ex.ErrorCode == MySqlErrorCode.AccessDenied)
					SendError(r, 18456, 14, String.Format("Login failed for user '{0}'.", integrated ? m_connectionString.UserID : user));
				else
					SendError(r, MapError(ex), 16, ex.Message);
				r.Done(Tds.Done, Tds.DoneError, 0, 0);
				return false;
			}
			m_loginDatabase = String.IsNullOrEmpty(database) ? "master" : database;
			m_database = "master";
			try
			{
				UseDatabase(m_loginDatabase, null);
			}
			catch (MySqlException ex)
			{
				if (ex.ErrorCode == MySqlErrorCode.UnknownDatabase)
				{
					SendError(r, 4060, 11, String.Format("Cannot open database \"{0}\" requested by the login. The login failed.", database));
					SendError(r, 18456, 14, String.Format("Login failed for user '{0}'.", integrated ? m_connectionString.UserID : user));
				}
				else
					SendError(r, MapError(ex), 16, ex.Message);
				r.Done(Tds.Done, Tds.DoneError, 0, 0);
				return false;
			}
			ChangedDatabase(r, "master");
			return true;
		}

		private void Open()
		{
			if (m_connection != null)
				m_connection.Dispose();
			m_connection = new MySqlConnection(m_connectionString.ConnectionString);
			m_connection.Open();
			Version v;
			// MariaDB reports "5.5.5-10.11.19-MariaDB…"; the part after 5.5.5- is its own version.
			string version = Regex.Match(Regex.Replace(m_connection.ServerVersion, @"^5\.5\.5-", ""), @"^\d+(\.\d+)*").Value;
			ServerVersion = Version.TryParse(version, out v) ? v : new Version(0, 0, 0);
		}

		/// <summary>Switches to a database; system databases (master, tempdb …) mean no MariaDB database.</summary>
		private void UseDatabase(string database, TdsResponse r)
		{
			if (IsSystemDatabase(database))
			{
				if (!String.IsNullOrEmpty(m_connection.Database))
				{
					// Switching to a system database opens a new MariaDB connection, which loses
					// the temporary tables, user variables and session settings of the old one;
					// SQL Server's USE keeps the session. SQL Server also allows USE inside a
					// transaction, which this stub refuses with 226.
					if (m_tranCount > 0)
						throw new StandInException(226, "USE of a system database is not allowed within a transaction on this server.");
					Open();
				}
			}
			else
			{
				using (MySqlCommand cmd = new MySqlCommand("USE " + MariaDbSql.Quote(MariaDbName(database)), m_connection))
					cmd.ExecuteNonQuery();
			}
			string old = m_database;
			m_database = database;
			if (r != null)
				ChangedDatabase(r, old);
		}

		/// <summary>ENVCHANGE and the informational message a database switch gives.</summary>
		private void ChangedDatabase(TdsResponse r, string old)
		{
			r.EnvChange(1, m_database, old);
			r.Message(Tds.Info, 5701, 2, 0, String.Format("Changed database context to '{0}'.", m_database), m_server.ServerName, "", 1);
		}

		/// <summary>A pooled connection handed out again: back to the login database, no open transaction.</summary>
		public void Reset()
		{
			try
			{
				if (m_tranCount > 0)
					Exec("ROLLBACK");
				m_tranCount = 0;
				m_noCount = false;
				if (!String.Equals(m_database, m_loginDatabase, StringComparison.OrdinalIgnoreCase))
					UseDatabase(m_loginDatabase, null);
			}
			catch (MySqlException)
			{
			}
			// Only the open transaction, NOCOUNT and the database are reset here, and errors
			// during the reset are ignored. Temporary tables and other SET options stay, while SQL
			// Server's connection reset drops temporary tables.
			ResetPending = true;
		}

		// ---------------------------------------------------------------- batches

		/// <summary>Runs a batch (or the statement of sp_executesql, inProc) with its parameters.</summary>
		public bool RunBatch(string sql, IList<TdsParameter> parameters, TdsResponse r, bool inProc)
		{
			Dictionary<string, object> saved = m_variables;
			m_variables = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
			foreach (TdsParameter p in parameters)
				m_variables[p.Name.StartsWith("@") ? p.Name : "@" + p.Name] = p.Value;
			byte done = inProc ? Tds.DoneInProc : Tds.Done;
			try
			{
				TSqlFragment script = Parse(sql);
				// Every batch the parser finds is run, so a GO line splits the text into batches
				// here. SQL Server rejects GO as a syntax error.
				foreach (TSqlBatch batch in ((TSqlScript)script).Batches)
					foreach (TSqlStatement statement in batch.Statements)
						Execute(statement, script, r, done);
				if (!inProc)
					r.Done(Tds.Done, Tds.DoneFinal, 0, 0);
				return true;
			}
			catch (Exception ex)
			{
				// Any error ends the whole batch here. After many statement-level errors, such as
				// a key violation, SQL Server goes on with the next statement.
				SendException(r, ex);
				r.Done(done, Tds.DoneError, 0, 0);
				return false;
			}
			finally
			{
				m_variables = saved;
				m_renderers.Clear();
				DropTemporary(m_tableVariables);
			}
		}

		/// <summary>Drops temporary tables (table variables at the end of their batch, copies after their statement).</summary>
		private void DropTemporary(List<string> names)
		{
			foreach (string name in names)
			{
				try
				{
					Exec("DROP TEMPORARY TABLE IF EXISTS " + name);
				}
				catch (MySqlException)
				{
				}
			}
			names.Clear();
		}

		/// <summary>Makes the copies of temporary tables a statement reads more than once.</summary>
		private List<string> CopyTemporary(MariaDbSql sql)
		{
			List<string> copies = new List<string>();
			foreach (KeyValuePair<string, string> copy in sql.TemporaryCopies)
			{
				Exec("CREATE TEMPORARY TABLE " + copy.Key + " AS SELECT * FROM " + copy.Value);
				copies.Add(copy.Key);
			}
			return copies;
		}

		/// <summary>An RPC call of a stored procedure by name.</summary>
		public bool RunProcedure(string name, IList<TdsParameter> parameters, TdsResponse r)
		{
			Dictionary<string, object> saved = m_variables;
			m_variables = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
			try
			{
				string bare = name.Split('.').Last().Trim('[', ']');
				// sp_who and sp_who2 give the same result set here, while SQL Server returns
				// different columns for the two.
				if (bare.Equals("sp_who2", StringComparison.OrdinalIgnoreCase) || bare.Equals("sp_who", StringComparison.OrdinalIgnoreCase))
				{
					Run(MariaDbSql.SpWho2, r, Tds.DoneInProc, Tds.CmdSelect);
					return true;
				}
				List<string> args = new List<string>();
				foreach (TdsParameter p in parameters)
				{
					string varName = "@" + p.Name.TrimStart('@');
					m_variables[varName] = p.Value;
					args.Add(varName);
				}
				// Parameters are passed by position in the order they arrive, and their names are
				// dropped. No output values or return status come back, unlike a SQL Server RPC
				// call.
				Run("CALL " + MariaDbSql.Quote(bare.ToLowerInvariant()) + "(" + String.Join(", ", args) + ")", r, Tds.DoneInProc, 0);
				return true;
			}
			catch (Exception ex)
			{
				SendException(r, ex);
				r.Done(Tds.DoneInProc, Tds.DoneError, 0, 0);
				return false;
			}
			finally
			{
				m_variables = saved;
			}
		}

		private static TSqlFragment Parse(string sql)
		{
			IList<ParseError> errors;
			TSqlFragment script = new TSql160Parser(true).Parse(new StringReader(sql), out errors);
			// Every parse error is reported as number 102, and only the first is sent. SQL Server
			// uses other numbers too, such as 156 for a misplaced keyword.
			if (errors.Count > 0)
				throw new StandInException(102, errors[0].Message);
			return script;
		}

		private void Execute(TSqlStatement statement, TSqlFragment script, TdsResponse r, byte done)
		{
			MariaDbSql sql = Renderer(script);
			if (statement is IfStatement)
			{
				IfStatement s = (IfStatement)statement;
				if (IsTrue(sql.Predicate(s.Predicate)))
					Execute(s.ThenStatement, script, r, done);
				else if (s.ElseStatement != null)
					Execute(s.ElseStatement, script, r, done);
			}
			else if (statement is BeginEndBlockStatement)
			{
				foreach (TSqlStatement inner in ((BeginEndBlockStatement)statement).StatementList.Statements)
					Execute(inner, script, r, done);
			}
			else if (statement is WhileStatement)
			{
				WhileStatement s = (WhileStatement)statement;
				while (IsTrue(Renderer(script).Predicate(s.Predicate)))
					Execute(s.Statement, script, r, done);
			}
			else if (statement is DeclareVariableStatement)
			{
				foreach (DeclareVariableElement d in ((DeclareVariableStatement)statement).Declarations)
					m_variables[d.VariableName.Value] = d.Value == null ? DBNull.Value : Scalar(sql.Expression(d.Value));
			}
			else if (statement is DeclareTableVariableStatement)
			{
				DeclareTableVariableBody body = ((DeclareTableVariableStatement)statement).Body;
				Exec(sql.TableVariable(body));
				m_tableVariables.Add(MariaDbSql.Quote(body.VariableName.Value.ToLowerInvariant()));
			}
			else if (statement is SetVariableStatement)
			{
				SetVariableStatement s = (SetVariableStatement)statement;
				m_variables[s.Variable.Name] = Scalar(sql.Expression(s.Expression));
			}
			else if (statement is PredicateSetStatement)
			{
				PredicateSetStatement s = (PredicateSetStatement)statement;
				// Only NOCOUNT is acted on. Other options of this kind, such as ANSI_NULLS or
				// ARITHABORT, are accepted and ignored, unlike SQL Server.
				if ((s.Options & SetOptions.NoCount) != 0)
					m_noCount = s.IsOn;
				r.Done(done, Tds.DoneMore, 0, 0);
			}
			else if (statement is SetTransactionIsolationLevelStatement)
			{
				Exec("SET SESSION TRANSACTION ISOLATION LEVEL " + MariaDbSql.IsolationLevel(((SetTransactionIsolationLevelStatement)statement).Level.ToString()));
				r.Done(done, Tds.DoneMore, 0, 0);
			}
			else if (statement is SetOnOffStatement || statement is SetCommandStatement || statement is SetRowCountStatement
				|| statement is SetTextSizeStatement || statement is SetErrorLevelStatement)
			{
				// session options MariaDB has no counterpart for
				r.Done(done, Tds.DoneMore, 0, 0);
			}
			else if (statement is UseStatement)
			{
				UseDatabase(((UseStatement)statement).DatabaseName.Value, r);
				r.Done(done, Tds.DoneMore, 0, 0);
			}
			else if (statement is BeginTransactionStatement)
			{
				BeginTransaction(-1, r);
				r.Done(done, Tds.DoneMore, 0, 0);
			}
			else if (statement is CommitTransactionStatement)
			{
				CommitTransaction(r);
				r.Done(done, Tds.DoneMore, 0, 0);
			}
			else if (statement is RollbackTransactionStatement)
			{
				Identifier name = ((RollbackTransactionStatement)statement).Name == null ? null : ((RollbackTransactionStatement)statement).Name.Identifier;
				RollbackTransaction(name == null ? null : name.Value, r);
				r.Done(done, Tds.DoneMore, 0, 0);
			}
			else if (statement is SaveTransactionStatement)
			{
				SaveTransaction(((SaveTransactionStatement)statement).Name.Identifier.Value, r);
				r.Done(done, Tds.DoneMore, 0, 0);
			}
			else if (statement is ExecuteStatement)
			{
				ExecuteProcedure((ExecuteStatement)statement, sql, r, done);
			}
			else if (statement is CreateDatabaseStatement && ((CreateDatabaseStatement)statement).AttachMode != AttachMode.None)
			{
				// FOR ATTACH: the database lives in MariaDB already or not at all.
				string name = ((CreateDatabaseStatement)statement).DatabaseName.Value;
				// FOR ATTACH only checks that the MariaDB database exists. No files are attached,
				// unlike SQL Server.
				object found = Scalar("SELECT SCHEMA_NAME FROM information_schema.SCHEMATA WHERE SCHEMA_NAME = @__name", "@__name", MariaDbName(name));
				if (found is DBNull)
					throw new StandInException(1813, String.Format("Could not open new database '{0}'. CREATE DATABASE is aborted.", name));
				r.Done(done, Tds.DoneMore, 0, 0);
			}
			else if (statement is SelectStatement && IsAssignment((SelectStatement)statement))
			{
				Assign((SelectStatement)statement, sql);
				r.Done(done, Tds.DoneMore, 0, 0);
			}
			else if (statement is MergeStatement)
			{
				long count = 0;
				List<string> steps = sql.Merge((MergeStatement)statement);
				List<string> copies = CopyTemporary(sql);
				try
				{
				foreach (string step in steps)
				{
					long rows = Run(step, null, done, Tds.CmdMerge);
					if (!step.StartsWith("CREATE TEMPORARY") && !step.StartsWith("DROP TEMPORARY"))
						count += rows;
				}
				}
				finally
				{
					DropTemporary(copies);
				}
				LastRowCount = count;
				r.Done(done, (ushort)(Tds.DoneMore | (m_noCount ? 0 : Tds.DoneCount)), Tds.CmdMerge, count);
			}
			else
			{
				ushort cmd = statement is SelectStatement ? Tds.CmdSelect
					: statement is InsertStatement ? Tds.CmdInsert
					: statement is UpdateStatement ? Tds.CmdUpdate
					: statement is DeleteStatement ? Tds.CmdDelete : (ushort)0;
				bool quiet = statement is AlterIndexStatement;
				List<string> steps = sql.Statement(statement);
				List<string> copies = CopyTemporary(sql);
				try
				{
					for (int i = 0; i < steps.Count; i++)
						Run(steps[i], quiet ? null : r, done, cmd, sql.ResultTypes);
				}
				catch (MySqlException ex) when (statement is CreateDatabaseStatement && ((int)ex.ErrorCode == 1044 || (int)ex.ErrorCode == 1142 || (int)ex.ErrorCode == 1227))
				{
					// a login without the right to create databases
					throw new StandInException(1802, "CREATE DATABASE failed. " + ex.Message);
				}
				finally
				{
					DropTemporary(copies);
				}
				if (steps.Count == 0 || quiet)
					r.Done(done, Tds.DoneMore, 0, 0);
			}
		}

		/// <summary>The translator of a parsed batch (made once per batch), cleared for the next statement.</summary>
		private MariaDbSql Renderer(TSqlFragment script)
		{
			MariaDbSql sql;
			if (!m_renderers.TryGetValue(script, out sql))
				m_renderers[script] = sql = new MariaDbSql(script, this);
			sql.NextStatement();
			return sql;
		}

		private readonly Dictionary<TSqlFragment, MariaDbSql> m_renderers = new Dictionary<TSqlFragment, MariaDbSql>();

		private static bool IsAssignment(SelectStatement s)
		{
			QuerySpecification q = s.QueryExpression as QuerySpecification;
			return q != null && q.SelectElements.Count > 0 && q.SelectElements.All(e => e is SelectSetVariable);
		}

		/// <summary>SELECT @a = x, @b = y FROM …: the variables take the values of the last row.</summary>
		private void Assign(SelectStatement s, MariaDbSql sql)
		{
			QuerySpecification q = (QuerySpecification)s.QueryExpression;
			using (MySqlCommand cmd = Command(sql.Statement(s)[0]))
			using (MySqlDataReader reader = cmd.ExecuteReader())
			{
				long rows = 0;
				while (reader.Read())
				{
					rows++;
					for (int i = 0; i < q.SelectElements.Count; i++)
						m_variables[((SelectSetVariable)q.SelectElements[i]).Variable.Name] = reader.GetValue(i);
				}
				LastRowCount = rows;
			}
		}

		private void ExecuteProcedure(ExecuteStatement statement, MariaDbSql sql, TdsResponse r, byte done)
		{
			ExecutableProcedureReference proc = statement.ExecuteSpecification.ExecutableEntity as ExecutableProcedureReference;
			if (proc == null || proc.ProcedureReference == null || proc.ProcedureReference.ProcedureReference == null)
				throw new StandInException(2812, "Only stored procedures by name can be executed on this server.");
			string name = proc.ProcedureReference.ProcedureReference.Name.BaseIdentifier.Value;
			switch (name.ToLowerInvariant())
			{
				case "sp_executesql":
				{
					string text = Convert.ToString(Scalar(sql.Expression(proc.Parameters[0].ParameterValue)));
					List<TdsParameter> args = new List<TdsParameter>();
					for (int i = 2; i < proc.Parameters.Count; i++)
					{
						ExecuteParameter p = proc.Parameters[i];
						args.Add(new TdsParameter { Name = p.Variable.Name, Value = Scalar(sql.Expression(p.ParameterValue)) });
					}
					// The parameter definition list (the second argument) is never read. Output
					// parameters are not copied back to the caller's variables, unlike SQL
					// Server's sp_executesql.
					Dictionary<string, object> saved = m_variables;
					m_variables = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
					try
					{
						foreach (TdsParameter p in args)
							m_variables[p.Name] = p.Value;
						TSqlFragment script = Parse(text);
						foreach (TSqlBatch batch in ((TSqlScript)script).Batches)
							foreach (TSqlStatement inner in batch.Statements)
								Execute(inner, script, r, done);
					}
					finally
					{
						m_variables = saved;
					}
					break;
				}
				case "sp_who2":
				case "sp_who":
					Run(MariaDbSql.SpWho2, r, done, Tds.CmdSelect);
					break;
				default:
				{
					List<string> args = proc.Parameters.Select(p => sql.Expression(p.ParameterValue)).ToList();
					// Named arguments such as @id = 5 lose their names and are passed by position.
					// SQL Server matches them to the procedure's parameters by name.
					Run("CALL " + MariaDbSql.Quote(name.ToLowerInvariant()) + "(" + String.Join(", ", args) + ")", r, done, 0);
					break;
				}
			}
		}

		// ---------------------------------------------------------------- transactions

		public bool BeginTransaction(int isolation, TdsResponse r)
		{
			try
			{
				if (m_tranCount == 0)
				{
					string level = isolation > 0 ? MariaDbSql.IsolationLevel(isolation) : null;
					if (level != null)
						Exec("SET TRANSACTION ISOLATION LEVEL " + level);
					Exec("START TRANSACTION");
					m_tranDescriptor++;
					r.EnvChange(8, BitConverter.GetBytes(m_tranDescriptor), new byte[0]);
				}
				m_tranCount++;
				return true;
			}
			catch (Exception ex)
			{
				SendException(r, ex);
				return false;
			}
		}

		public bool CommitTransaction(TdsResponse r)
		{
			if (m_tranCount == 0)
			{
				SendError(r, 3902, 16, "The COMMIT TRANSACTION request has no corresponding BEGIN TRANSACTION.");
				return false;
			}
			try
			{
				if (--m_tranCount == 0)
				{
					Exec("COMMIT");
					r.EnvChange(9, new byte[0], BitConverter.GetBytes(m_tranDescriptor));
				}
				return true;
			}
			catch (Exception ex)
			{
				SendException(r, ex);
				return false;
			}
		}

		public bool RollbackTransaction(string savepoint, TdsResponse r)
		{
			try
			{
				if (!String.IsNullOrEmpty(savepoint) && m_tranCount > 0 && m_savepoints.Contains(savepoint))
				{
					Exec("ROLLBACK TO SAVEPOINT " + MariaDbSql.Quote(savepoint));
					return true;
				}
				if (m_tranCount == 0)
				{
					SendError(r, 3903, 16, "The ROLLBACK TRANSACTION request has no corresponding BEGIN TRANSACTION.");
					return false;
				}
				// A name that is not a known savepoint rolls back the whole transaction. SQL
				// Server does that only for the outermost transaction's name and reports an error
				// for other names.
				m_tranCount = 0;
				m_savepoints.Clear();
				Exec("ROLLBACK");
				r.EnvChange(10, new byte[0], BitConverter.GetBytes(m_tranDescriptor));
				return true;
			}
			catch (Exception ex)
			{
				SendException(r, ex);
				return false;
			}
		}

		private readonly HashSet<string> m_savepoints = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

		public bool SaveTransaction(string name, TdsResponse r)
		{
			try
			{
				Exec("SAVEPOINT " + MariaDbSql.Quote(name));
				m_savepoints.Add(name);
				return true;
			}
			catch (Exception ex)
			{
				SendException(r, ex);
				return false;
			}
		}

		// ---------------------------------------------------------------- MariaDB

		private bool IsTrue(string predicateSql)
		{
			return Convert.ToInt64(Scalar("SELECT CASE WHEN " + predicateSql + " THEN 1 ELSE 0 END")) == 1;
		}

		private object Scalar(string expressionSql)
		{
			using (MySqlCommand cmd = Command(expressionSql.StartsWith("SELECT ") ? expressionSql : "SELECT " + expressionSql))
			{
				object value = cmd.ExecuteScalar();
				return value ?? DBNull.Value;
			}
		}

		private object Scalar(string sql, string name, object value)
		{
			using (MySqlCommand cmd = new MySqlCommand(sql, m_connection))
			{
				cmd.Parameters.AddWithValue(name, value);
				return cmd.ExecuteScalar() ?? DBNull.Value;
			}
		}

		private void Exec(string sql)
		{
			using (MySqlCommand cmd = new MySqlCommand(sql, m_connection))
				cmd.ExecuteNonQuery();
		}

		/// <summary>A MariaDB command with the T-SQL variables it names bound as parameters.</summary>
		private MySqlCommand Command(string sql)
		{
			if (s_trace)
				Console.Error.WriteLine("[sqlserver stand-in] " + sql);
			MySqlCommand cmd = new MySqlCommand(sql, m_connection);
			HashSet<string> bound = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
			foreach (Match m in s_variable.Matches(sql))
			{
				object value;
				if (bound.Add(m.Value) && m_variables.TryGetValue(m.Value, out value))
					cmd.Parameters.AddWithValue(m.Value, value ?? DBNull.Value);
			}
			return cmd;
		}

		/// <summary>Runs one MariaDB statement; result sets and counts go to r (none when r is null).</summary>
		private long Run(string sql, TdsResponse r, byte done, ushort curCmd)
		{
			return Run(sql, r, done, curCmd, null);
		}

		private long Run(string sql, TdsResponse r, byte done, ushort curCmd, Dictionary<int, Type> types)
		{
			long total = 0;
			using (MySqlCommand cmd = Command(sql))
			using (MySqlDataReader reader = cmd.ExecuteReader())
			{
				do
				{
					if (reader.FieldCount > 0)
					{
						long rows = SendResults(reader, r, types);
						types = null;
						total = rows;
						if (r != null)
							r.Done(done, (ushort)(Tds.DoneMore | (m_noCount ? 0 : Tds.DoneCount)), Tds.CmdSelect, rows);
					}
				} while (reader.NextResult());
				if (reader.RecordsAffected >= 0 && curCmd != Tds.CmdSelect && curCmd != 0)
				{
					total = reader.RecordsAffected;
					if (r != null)
						r.Done(done, (ushort)(Tds.DoneMore | (m_noCount ? 0 : Tds.DoneCount)), curCmd, total);
				}
				else if (curCmd == 0 && reader.FieldCount == 0 && r != null)
					r.Done(done, Tds.DoneMore, 0, 0);
			}
			LastRowCount = total;
			return total;
		}

		private static long SendResults(MySqlDataReader reader, TdsResponse r, Dictionary<int, Type> types)
		{
			List<TdsColumn> columns = new List<TdsColumn>();
			var schema = reader.GetColumnSchema();
			for (int i = 0; i < reader.FieldCount; i++)
			{
				DbColumn c = schema[i];
				Type type;
				if (types == null || !types.TryGetValue(i, out type))
					type = reader.GetFieldType(i);
				columns.Add(TdsColumn.For(c.ColumnName, type, c.ColumnSize ?? 0, c.NumericPrecision ?? 0, c.NumericScale ?? 0, c.IsAutoIncrement == true));
			}
			if (r != null)
				r.ColumnMetadata(columns);
			long rows = 0;
			object[] values = new object[columns.Count];
			while (reader.Read())
			{
				rows++;
				if (r == null)
					continue;
				for (int i = 0; i < values.Length; i++)
					values[i] = reader.IsDBNull(i) ? DBNull.Value : reader.GetValue(i);
				r.Row(columns, values);
			}
			return rows;
		}

		// ---------------------------------------------------------------- errors

		private void SendException(TdsResponse r, Exception ex)
		{
			MySqlException my = ex as MySqlException;
			StandInException standIn = ex as StandInException;
			if (my != null)
			{
				if (my.ErrorCode == MySqlErrorCode.QueryInterrupted || !m_connection.State.Equals(ConnectionState.Open))
					Killed = m_connection.State != ConnectionState.Open;
				// Severity is always 16 here, while SQL Server gives some errors other levels,
				// such as 13 for a deadlock.
				SendError(r, MapError(my), 16, my.Message);
			}
			else if (standIn != null)
				SendError(r, standIn.Number, 16, standIn.Message);
			else
				SendError(r, 50000, 16, ex.Message);
		}

		public void SendError(TdsResponse r, int number, byte severity, string message)
		{
			// State and line number are always 1, and no procedure name is sent. SQL Server
			// reports the line of the failing statement.
			r.Message(Tds.Error, number, 1, severity, message, m_server.ServerName, "", 1);
		}

		/// <summary>SQL Server's error number for a MariaDB error (the MariaDB number where none fits).</summary>
		private static int MapError(MySqlException ex)
		{
			switch ((int)ex.ErrorCode)
			{
				case 1007: return 1801;  // database exists
				case 1008: return 3701;  // drop of a missing database
				case 1049: return 911;   // unknown database
				case 1044: return 916;   // no access to the database
				case 1045: return 18456; // login failed
				case 1050:
				case 1826: return 2714;  // table (or constraint) exists
				case 1051: return 3701;  // drop of a missing table
				case 1146: return 208;   // invalid object name
				case 1054: return 207;   // invalid column name
				case 1062: return 2627;  // duplicate key
				case 1451:
				case 1452: return 547;   // foreign key conflict
				case 1064: return 102;   // syntax
				case 1213: return 1205;  // deadlock
				case 1205: return 1222;  // lock timeout
				case 1048: return 515;   // null into a not null column
				case 1406: return 8152;  // data too long
				case 1061: return 1913;  // index exists
				case 1091: return 3701;  // drop of a missing index or column
				case 1060: return 2705;  // column exists
				case 1305: return 2812;  // unknown procedure
				case 1142:
				case 1227: return 262;   // permission denied
				default: return (int)ex.ErrorCode;
			}
		}
	}
}
