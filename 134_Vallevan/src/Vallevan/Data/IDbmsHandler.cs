/*
 * Defines the per-engine contract a data layer uses to talk to a database. It covers creating
 * connections and commands (directly, concurrently or through a cache), running readers, reading
 * typed column values, turning CLR values into statement text and classifying exceptions. Failures
 * are classified into ErrorMask bits, so a caller can test several error kinds with one bitwise
 * AND.
 */
namespace Vallevan.Data
{
    using System;
    using System.Data;
    using System.Data.Common;

    /// <summary>
    /// Each single member is a distinct power of two, so values combine with OR; NoMask is zero and
    /// tests false against every bit.
    /// </summary>
    [FlagsAttribute]
    public enum ErrorMask : int
    {
        NoMask = 0x0000,
        Lock = 0x0001,
        ForeignKeyError = 0x0002,
        FileNotFound = 0x0004,
        ObjectNotFound = 0x0008,
        DuplicateKeyError = 0x0010,
        UnknownError = 0x0020,
        /// <summary>
        /// LockAndNotFound is 0x0005, Lock (0x0001) OR FileNotFound (0x0004); it leaves out
        /// ObjectNotFound.
        /// </summary>
        LockAndNotFound = Lock | FileNotFound,
        /// <summary>
        /// AllErrors ORs all six single bits: 0x01|0x02|0x04|0x08|0x10|0x20 gives 0x3F.
        /// </summary>
        AllErrors = Lock | FileNotFound | ObjectNotFound | DuplicateKeyError | UnknownError | ForeignKeyError,
    }
    
    public interface IDbmsHandler
    {
        DbProviderFactory ProviderFactory { get; set; }

        /// <summary>
        /// The flags and errCode are ref, not out, so callers must assign them before the call and
        /// read the reported error kind afterwards.
        /// </summary>
        bool ProcessError(Exception     e,
                          ref bool      dupKey,
                          ref bool      fileNotFound,
                          ref bool      frgnKey,
                          ref ErrorMask errCode);

        /// <summary>
        /// This variant takes an ErrorMask as input instead of filling one in, and reports through
        /// the same three ref flags.
        /// </summary>
        bool ProcessReaderError(Exception   e,
                                ErrorMask   errMask,
                                ref bool    dupKey,
                                ref bool    fileNotFound,
                                ref bool    frgnKey);

        void        PrepareExecuteCommand(IDbCommand cmd);
        string      ProcessConnectionString(string cs);
        IDbCommand  NewCommand(string stmt, IDbConnection conn);
        IDbCommand  NewConcurrentCommand(string stmt, IDbConnection conn);

        /// <summary>
        /// RemoveFromCache receives only the statement text, so entries are identified by that
        /// text.
        /// </summary>
        IDbCommand  NewCommandFromCache(string stmt, IDbConnection conn);
        void        RemoveFromCache(string stmt);
        IDbConnection   NewConnection(string cs);
        IDbConnection   NewConnection(string cs, string sInvariant);

        /// <summary>
        /// DisposeReaders takes no argument, so the handler itself keeps track of the readers it
        /// must release.
        /// </summary>
        void        CloseReader(IDataReader dataReader);
        void        DisposeReaders();
        /// <summary>
        /// These getters return object; the overloads taking nullFlag below return the typed value
        /// instead.
        /// </summary>
        object      GetByte(IDataReader reader, int index);
        object      GetBinary(IDataReader reader, int index);
        object      GetGuid(IDataReader reader, int index);
        object      GetInt16(IDataReader reader, int index);
        object      GetInt32(IDataReader reader, int index);
        object      GetInt64(IDataReader reader, int index);
        object      GetDecimal(IDataReader reader, int index);
        object      GetDouble(IDataReader reader, int index);
        object      GetString(IDataReader reader, int index);
        object      GetDateTime(IDataReader reader, int index);
        object      GetBoolean(IDataReader reader, int index);
        
        /// <summary>
        /// nullFlag is ref, so callers assign it first and read it after the call to tell a null
        /// column from a real value.
        /// </summary>
        byte        GetByte(IDataReader reader, int index, ref bool nullFlag);
        byte[]      GetBinary(IDataReader reader, int index, ref bool nullFlag);
        Guid        GetGuid(IDataReader reader, int index, ref bool nullFlag);
        Int16       GetInt16(IDataReader reader, int index, ref bool nullFlag);
        Int32       GetInt32(IDataReader reader, int index, ref bool nullFlag);
        Int64       GetInt64(IDataReader reader, int index, ref bool nullFlag);
        Decimal     GetDecimal(IDataReader reader, int index, ref bool nullFlag);
        Double      GetDouble(IDataReader reader, int index, ref bool nullFlag);
        String      GetString(IDataReader reader, int index, ref bool nullFlag);
        DateTime    GetDateTime(IDataReader reader, int index, ref bool nullFlag);
        Boolean     GetBoolean(IDataReader reader, int index, ref bool nullFlag);
        DateTime    MinDateTimeValue();
        string      FalseCondition();

        /// <summary>
        /// Each overload turns one CLR value into statement text; overload resolution uses the
        /// static type, so an Int32 argument selects the Int32 overload, not Int64.
        /// </summary>
        string      ToDbmsConstant(Decimal value);
        string      ToDbmsConstant(Int64 value);
        string      ToDbmsConstant(Int32 value);
        string      ToDbmsConstant(Int16 value);
        string      ToDbmsConstant(Single value);
        string      ToDbmsConstant(Double value);
        string      ToDbmsConstant(DateTime value);
        string      ToDbmsConstant(String value);
        string      ToDbmsConstant(Guid value);
        string      ToDbmsConstant(Boolean value);

        /// <summary>
        /// The same DateTime is returned as an object here and as string text by GetDateTimeString.
        /// </summary>
        object  FormatDateTimeValue(DateTime dateTime);
        string  GetDateTimeString(DateTime dateTime);
        /// <summary>
        /// The handler arrives as Object, so an implementation must cast it to whatever delegate
        /// its connection type expects.
        /// </summary>
        void AddInfoHandler(IDbConnection connection, Object readInfoMessage);

        string  GetUserStmt();
        /// <summary>
        /// behavior takes the standard CommandBehavior flags, such as CloseConnection, passed
        /// straight from the caller.
        /// </summary>
        IDataReader ExecuteReader(IDbCommand command, bool external, CommandBehavior behavior);
    }
}
