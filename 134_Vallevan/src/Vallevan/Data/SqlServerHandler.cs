/*
 * Implements the database handler for SQL Server over ADO.NET. Connections come from a lazily
 * resolved provider factory. Commands can be remembered by statement text, and readers opened for
 * internal use are tracked so DisposeReaders can close leftovers. The handler maps SqlException
 * numbers to ErrorMask values, reads typed column values with null handling, and renders values as
 * T-SQL literals. The command map and the reader list are each locked on themselves; the last
 * statement text is kept for GetUserStmt.
 */
namespace Vallevan.Data
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Common;
    using System.Data.SqlClient;
    using System.Globalization;

    /// <summary>
    /// The DBMS handler for SQL Server through System.Data.SqlClient: connections and commands,
    /// SQL Server's error numbers, typed reads and T-SQL constants.
    /// </summary>
    public class SqlServerHandler : SqlBaseHandler, IDbmsHandler
    {
        private const string INVARIANT = "System.Data.SqlClient";
        private static readonly DateTime MIN_DATETIME = new DateTime(1753, 1, 1);

        /// <summary>
        /// Maps statement text to the command most recently made for it by NewCommandFromCache.
        /// </summary>
        private readonly Dictionary<string, IDbCommand> m_Cache = new Dictionary<string, IDbCommand>();
        /// <summary>
        /// Holds readers opened with external false until CloseReader removes one or DisposeReaders
        /// empties the list.
        /// </summary>
        private readonly List<IDataReader> m_Readers = new List<IDataReader>();
        private DbProviderFactory m_ProviderFactory;
        /// <summary>
        /// Text of the last command passed to PrepareExecuteCommand, which ExecuteReader calls
        /// before running each reader.
        /// </summary>
        private string m_UserStmt;

        public DbProviderFactory ProviderFactory
        {
            // The factory is looked up by the SqlClient invariant name on first use and kept;
            // assigning one first means no lookup happens.
            get { return m_ProviderFactory ?? (m_ProviderFactory = DbProviderFactories.GetFactory(INVARIANT)); }
            set { m_ProviderFactory = value; }
        }

        /// <summary>
        /// Sorts a SqlException by its number: 2601/2627 duplicate key, 547 foreign key, 208 (object
        /// not found) as file not found, 1205/1222 deadlock or lock timeout. Returns true when the
        /// error is one the caller's mask lets through.
        /// </summary>
        public bool ProcessError(Exception e, ref bool dupKey, ref bool fileNotFound, ref bool frgnKey, ref ErrorMask errCode)
        {
            // All three flags come from one classification, so at most one is true. A lock error
            // sets none of them but still returns true, because only UnknownError gives false.
            errCode = Classify(e);
            dupKey = (errCode == ErrorMask.DuplicateKeyError);
            fileNotFound = (errCode == ErrorMask.FileNotFound);
            frgnKey = (errCode == ErrorMask.ForeignKeyError);
            return errCode != ErrorMask.UnknownError;
        }

        public bool ProcessReaderError(Exception e, ErrorMask errMask, ref bool dupKey, ref bool fileNotFound, ref bool frgnKey)
        {
            // errCode starts at NoMask and ProcessError overwrites it. The result is true when the
            // classified code shares a bit with the caller's mask: a 2627 error becomes
            // DuplicateKeyError and passes any mask that includes DuplicateKeyError.
            ErrorMask errCode = ErrorMask.NoMask;
            ProcessError(e, ref dupKey, ref fileNotFound, ref frgnKey, ref errCode);
            return (errMask & errCode) != 0;
        }

        private static ErrorMask Classify(Exception e)
        {
            // Anything that is not a SqlException, null included, is UnknownError; a SqlException
            // is sorted by its Number alone.
            SqlException sqlException = e as SqlException;
            if (sqlException == null)
                return ErrorMask.UnknownError;
            switch (sqlException.Number)
            {
                case 2601:
                case 2627:
                    return ErrorMask.DuplicateKeyError;
                case 547:
                    return ErrorMask.ForeignKeyError;
                case 208:
                    return ErrorMask.FileNotFound;
                case 1205:
                case 1222:
                    return ErrorMask.Lock;
                default:
                    return ErrorMask.UnknownError;
            }
        }

        public void PrepareExecuteCommand(IDbCommand cmd)
        {
            m_UserStmt = cmd.CommandText;
        }

        public string ProcessConnectionString(string cs)
        {
            return cs;
        }

        public IDbCommand NewCommand(string stmt, IDbConnection conn)
        {
            IDbCommand command = conn.CreateCommand();
            command.CommandText = stmt;
            return command;
        }

        public IDbCommand NewConcurrentCommand(string stmt, IDbConnection conn)
        {
            return NewCommand(stmt, conn);
        }

        /// <summary>
        /// The cache holds the commands in use by statement text; a command stays there until
        /// RemoveFromCache drops it, so a statement asked for again while its command is still in
        /// use gets a command of its own.
        /// </summary>
        public IDbCommand NewCommandFromCache(string stmt, IDbConnection conn)
        {
            // A new command is always made and the map entry for stmt is overwritten, so after two
            // requests for the same text only the second command is in the map.
            IDbCommand command = NewCommand(stmt, conn);
            lock (m_Cache)
            {
                m_Cache[stmt] = command;
            }
            return command;
        }

        public void RemoveFromCache(string stmt)
        {
            lock (m_Cache)
            {
                m_Cache.Remove(stmt);
            }
        }

        public IDbConnection NewConnection(string cs)
        {
            return NewConnection(cs, INVARIANT);
        }

        public IDbConnection NewConnection(string cs, string sInvariant)
        {
            // Only the SqlClient invariant uses the cached ProviderFactory; any other invariant
            // name is resolved on every call, and an unregistered one makes GetFactory throw.
            DbProviderFactory factory = (sInvariant == INVARIANT) ? ProviderFactory : DbProviderFactories.GetFactory(sInvariant);
            IDbConnection connection = factory.CreateConnection();
            connection.ConnectionString = ProcessConnectionString(cs);
            return connection;
        }

        public void CloseReader(IDataReader dataReader)
        {
            // The reader is dropped from the tracked list first, which does nothing for external
            // readers that were never listed; it is then closed only if still open.
            lock (m_Readers)
            {
                m_Readers.Remove(dataReader);
            }
            if (!dataReader.IsClosed)
                dataReader.Close();
        }

        public void DisposeReaders()
        {
            // Closes every tracked reader still open and empties the list, then empties the
            // command map too, so later NewCommandFromCache calls start from an empty map.
            lock (m_Readers)
            {
                foreach (IDataReader reader in m_Readers)
                {
                    if (!reader.IsClosed)
                        reader.Close();
                }
                m_Readers.Clear();
            }
            lock (m_Cache)
            {
                m_Cache.Clear();
            }
        }

        private static object Value(IDataReader reader, int index, Func<int, object> read)
        {
            // DBNull becomes a null reference; any other value is read by the delegate and boxed,
            // so a NULL int column gives null and a 5 gives a boxed 5.
            return reader.IsDBNull(index) ? null : read(index);
        }

        public object GetByte(IDataReader reader, int index) { return Value(reader, index, i => reader.GetByte(i)); }
        /// <summary>
        /// GetValue is cast to byte[], so a column holding anything other than a byte array throws
        /// InvalidCastException.
        /// </summary>
        public object GetBinary(IDataReader reader, int index) { return Value(reader, index, i => (byte[])reader.GetValue(i)); }
        public object GetGuid(IDataReader reader, int index) { return Value(reader, index, i => reader.GetGuid(i)); }
        public object GetInt16(IDataReader reader, int index) { return Value(reader, index, i => reader.GetInt16(i)); }
        public object GetInt32(IDataReader reader, int index) { return Value(reader, index, i => reader.GetInt32(i)); }
        public object GetInt64(IDataReader reader, int index) { return Value(reader, index, i => reader.GetInt64(i)); }
        public object GetDecimal(IDataReader reader, int index) { return Value(reader, index, i => reader.GetDecimal(i)); }
        public object GetDouble(IDataReader reader, int index) { return Value(reader, index, i => reader.GetDouble(i)); }
        public object GetString(IDataReader reader, int index) { return Value(reader, index, i => reader.GetString(i)); }
        public object GetDateTime(IDataReader reader, int index) { return Value(reader, index, i => reader.GetDateTime(i)); }
        public object GetBoolean(IDataReader reader, int index) { return Value(reader, index, i => reader.GetBoolean(i)); }

        private static T Value<T>(IDataReader reader, int index, ref bool nullFlag, Func<int, T> read)
        {
            // The flag is set before any read. On NULL the value returned is default(T): 0, false,
            // Guid.Empty or DateTime.MinValue, or null for strings and byte arrays.
            nullFlag = reader.IsDBNull(index);
            return nullFlag ? default(T) : read(index);
        }

        public byte GetByte(IDataReader reader, int index, ref bool nullFlag) { return Value(reader, index, ref nullFlag, reader.GetByte); }
        public byte[] GetBinary(IDataReader reader, int index, ref bool nullFlag) { return Value(reader, index, ref nullFlag, i => (byte[])reader.GetValue(i)); }
        public Guid GetGuid(IDataReader reader, int index, ref bool nullFlag) { return Value(reader, index, ref nullFlag, reader.GetGuid); }
        public Int16 GetInt16(IDataReader reader, int index, ref bool nullFlag) { return Value(reader, index, ref nullFlag, reader.GetInt16); }
        public Int32 GetInt32(IDataReader reader, int index, ref bool nullFlag) { return Value(reader, index, ref nullFlag, reader.GetInt32); }
        public Int64 GetInt64(IDataReader reader, int index, ref bool nullFlag) { return Value(reader, index, ref nullFlag, reader.GetInt64); }
        public Decimal GetDecimal(IDataReader reader, int index, ref bool nullFlag) { return Value(reader, index, ref nullFlag, reader.GetDecimal); }
        public Double GetDouble(IDataReader reader, int index, ref bool nullFlag) { return Value(reader, index, ref nullFlag, reader.GetDouble); }
        public String GetString(IDataReader reader, int index, ref bool nullFlag) { return Value(reader, index, ref nullFlag, reader.GetString); }
        public DateTime GetDateTime(IDataReader reader, int index, ref bool nullFlag) { return Value(reader, index, ref nullFlag, reader.GetDateTime); }
        public Boolean GetBoolean(IDataReader reader, int index, ref bool nullFlag) { return Value(reader, index, ref nullFlag, reader.GetBoolean); }

        /// <summary>
        /// SQL Server's datetime starts at 1 January 1753.
        /// </summary>
        public DateTime MinDateTimeValue()
        {
            return MIN_DATETIME;
        }

        public string FalseCondition()
        {
            // A predicate no row satisfies, for WHERE clauses that must select nothing.
            return "1=0";
        }

        public string ToDbmsConstant(Decimal value) { return value.ToString(CultureInfo.InvariantCulture); }
        public string ToDbmsConstant(Int64 value) { return value.ToString(CultureInfo.InvariantCulture); }
        public string ToDbmsConstant(Int32 value) { return value.ToString(CultureInfo.InvariantCulture); }
        public string ToDbmsConstant(Int16 value) { return value.ToString(CultureInfo.InvariantCulture); }
        /// <summary>
        /// The R format gives text that parses back to the same Single or Double, so 0.1 writes as
        /// 0.1. The invariant culture keeps the decimal point a period in any locale.
        /// </summary>
        public string ToDbmsConstant(Single value) { return value.ToString("R", CultureInfo.InvariantCulture); }
        public string ToDbmsConstant(Double value) { return value.ToString("R", CultureInfo.InvariantCulture); }
        /// <summary>
        /// Style 121 in CONVERT reads exactly the yyyy-mm-dd hh:mi:ss.mmm text that
        /// GetDateTimeString writes, so the literal does not depend on the server's language or
        /// date settings.
        /// </summary>
        public string ToDbmsConstant(DateTime value) { return "CONVERT(DATETIME, '" + GetDateTimeString(value) + "', 121)"; }
        /// <summary>
        /// Single quotes are doubled and the N prefix makes a Unicode literal, so it's becomes
        /// N'it''s'; a null string becomes N''.
        /// </summary>
        public string ToDbmsConstant(String value) { return "N'" + (value ?? string.Empty).Replace("'", "''") + "'"; }
        /// <summary>
        /// The Guid's default hyphenated 36-character form goes in quotes for SQL Server to
        /// convert.
        /// </summary>
        public string ToDbmsConstant(Guid value) { return "'" + value.ToString() + "'"; }
        public string ToDbmsConstant(Boolean value) { return value ? "1" : "0"; }

        public object FormatDateTimeValue(DateTime dateTime)
        {
            return dateTime;
        }

        public string GetDateTimeString(DateTime dateTime)
        {
            // The fff format keeps three fractional digits and drops finer ticks; the invariant
            // culture keeps the separators fixed.
            return dateTime.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);
        }

        public void AddInfoHandler(IDbConnection connection, Object readInfoMessage)
        {
            // Nothing happens unless the connection is a SqlConnection and the handler a
            // SqlInfoMessageEventHandler; adding the same handler twice makes it run twice.
            SqlConnection sqlConnection = connection as SqlConnection;
            SqlInfoMessageEventHandler handler = readInfoMessage as SqlInfoMessageEventHandler;
            if (sqlConnection != null && handler != null)
                sqlConnection.InfoMessage += handler;
        }

        public string GetUserStmt()
        {
            return m_UserStmt;
        }

        /// <summary>
        /// Readers opened for the data classes (external false) are kept until closed, so
        /// DisposeReaders can close what is left open.
        /// </summary>
        public IDataReader ExecuteReader(IDbCommand command, bool external, CommandBehavior behavior)
        {
            // The statement is recorded before executing, so GetUserStmt names it even when
            // ExecuteReader throws.
            PrepareExecuteCommand(command);
            IDataReader reader = command.ExecuteReader(behavior);
            if (!external)
            {
                lock (m_Readers)
                {
                    m_Readers.Add(reader);
                }
            }
            return reader;
        }
    }
}
