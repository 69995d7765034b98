/*
 * Buffers rows for one SQL Server table in memory and bulk-inserts them with a generated
 * parameterized INSERT. Callers set TableName, add columns with AddColumn, then add rows with
 * AddRow. AddRow trims strings and clamps dates that SQL Server rejects. ExecuteInsert then pushes
 * the whole buffer through SqlDataAdapter in batches. If HasAutoNumberField is set, it wraps the
 * insert in IDENTITY_INSERT toggles on the same connection so explicit key values are kept.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;

namespace Jalnora.KbConversion.BL.Data
{
    internal class SqlGxDataAdapter : IGxDataAdapter
    {
        /// <summary>
        /// Rows sent per round-trip by Update: 1,200 buffered rows go out as batches of 500, 500
        /// and 200.
        /// </summary>
        const int BATCH_SIZE = 500;
        const int CMD_TIMEOUT = 300;

        private string m_tableName = string.Empty;
        private bool m_hasAutoNum;
        private DbDataAdapter m_adap;
        private DataTable m_table;
        /// <summary>
        /// Positions of the string and DateTime columns, in AddColumn order, so AddRow can find the
        /// values to clean by index.
        /// </summary>
        List<int> m_stringFields = new List<int>();
        List<int> m_datetimeFields = new List<int>();
        /// <summary>
        /// Next column position. It matches Columns.Count only if columns are added solely through
        /// AddColumn.
        /// </summary>
        int m_lastColumnIndex;
        

        internal SqlGxDataAdapter()
        {
            m_adap = new SqlDataAdapter();
            m_table = new DataTable();
            m_adap.UpdateBatchSize = BATCH_SIZE;
        }


        #region IGxDataAdapter Members

        public void AddColumn(string name, Type type)
        {
            m_table.Columns.Add(name, type);
            if (type == typeof(string))
            {
                m_stringFields.Add(m_lastColumnIndex);
            }
            else if (type == typeof(DateTime))
            {
                m_datetimeFields.Add(m_lastColumnIndex);
            }
            m_lastColumnIndex++;
        }

        public void AddRow(params object[] values)
        {
            foreach (int ixStr in m_stringFields)
            {
                if (ixStr < values.Length)
                {
                    // Changes the caller's array in place: "  abc " is stored as "abc".
                    values[ixStr] = values[ixStr].ToString().Trim();
                }
            }
            foreach (int ixDt in m_datetimeFields)
            {
                if (ixDt < values.Length)
                {
                    // A value that is not a DateTime, or that is outside SqlDateTime's range (such
                    // as DateTime.MinValue), fails here and is replaced.
                    try
                    {
                        SqlDateTime tst = new SqlDateTime((DateTime)values[ixDt]);
                    }
                    catch
                    {
                        //MSSQL solo acepta fechas a partir de Jan  1 1753
                        values[ixDt] = new DateTime(1753, 1, 1, 0, 0, 0, DateTimeKind.Utc);
                    }
                }
            }
            m_table.Rows.Add(values);
        }

        public DataColumnCollection Columns
        {
            get { return m_table.Columns; }
        }

        public string TableName
        {
            get { return m_tableName; }
            set { m_tableName = value; }
        }

        public bool ExecuteInsert(DbConnection connection)
        {
            bool execStatus = false;
            // Passing false turns IDENTITY_INSERT ON, so identity columns take the buffered
            // values. This call also opens a closed connection, which Update then leaves open, so
            // the session-scoped setting still applies.
            SetAutoNumber(connection, false);

            List<string> colNames = new List<string>();
            List<String> paramNames = new List<string>();
            List<SqlParameter> parameters = new List<SqlParameter>();
            foreach (DataColumn c in m_table.Columns)
            {
                SqlParameter prm = new SqlParameter();
                prm.ParameterName = "@" + c.ColumnName;
                prm.SqlDbType = GetDbType(c.DataType);
                prm.SourceColumn = c.ColumnName;
                parameters.Add(prm);
                //Más rápido que el 'SqlCommandBuilder'
                colNames.Add(string.Format("[{0}]", c.ColumnName.Replace("]", "]]")));
                paramNames.Add("@" + c.ColumnName);
            }
            // For table Cust with columns Id and Name this yields INSERT INTO [Cust] ([Id],[Name])
            // VALUES (@Id,@Name). A closing bracket inside a name is doubled.
            string sql = string.Format("INSERT INTO [{0}] ({1}) VALUES ({2})", 
                m_tableName.Replace("]", "]]"), 
                string.Join(",",colNames.ToArray()),
                string.Join(",", paramNames.ToArray()));
            
            m_adap.InsertCommand = new SqlCommand(sql, (SqlConnection)connection);
            m_adap.InsertCommand.Parameters.AddRange(parameters.ToArray());
            // Sending rows in batches of more than one requires UpdatedRowSource None or
            // OutputParameters.
            m_adap.InsertCommand.UpdatedRowSource = UpdateRowSource.None;

            m_adap.InsertCommand.CommandTimeout = CMD_TIMEOUT;
            m_adap.ContinueUpdateOnError = false;
            
            // Inserts every row in the Added state and by default accepts the changes, so a second
            // call inserts nothing. With ContinueUpdateOnError false, the first failing row throws
            // out of this method.
            m_adap.Update(m_table);

            //Devuelve el estado de la transferencia
            execStatus = true;

            SetAutoNumber(connection, true);
            return execStatus;
        }

        public bool HasAutoNumberField
        {
            set { m_hasAutoNum = value; }
        }

        /// <summary>
        /// Does not open the connection, so the connection must already be open. Returns true
        /// unless the command throws.
        /// </summary>
        public bool ExcecuteSql(DbConnection connection, string sql)
        {
            DbCommand c = connection.CreateCommand();
            c.CommandText = sql;
            c.CommandTimeout = CMD_TIMEOUT;
            c.ExecuteNonQuery();
            return true;
        }

        #endregion

        /// <summary>
        /// onOf is the wanted identity-generation state: true sends IDENTITY_INSERT OFF and false
        /// sends ON. Does nothing unless HasAutoNumberField was set to true, and any error is
        /// swallowed.
        /// </summary>
        private void SetAutoNumber(DbConnection connection, bool onOf)
        {
            if (!m_hasAutoNum)
            {
                return;
            }
            try
            {
                if (connection.State == ConnectionState.Closed)
                {
                    connection.Open();
                }
                SqlCommand cmd = new SqlCommand(string.Format("SET IDENTITY_INSERT [{0}] {1}", m_tableName.Replace("]", "]]"), onOf ? "OFF" : "ON"));
                cmd.Connection = (SqlConnection)connection;
                cmd.ExecuteNonQuery();
            }
            catch { }
        }

        /// <summary>
        /// Maps a column's CLR type to a parameter type. Only int, string, DateTime and byte[] are
        /// matched; any other type, such as decimal or bool, becomes Char.
        /// </summary>
        private SqlDbType GetDbType(Type t)
        {
            if (t == typeof(int))
            {
                return SqlDbType.Int;
            }
            else if (t == typeof(string))
            {
                return SqlDbType.VarChar;
            }
            else if (t == typeof(DateTime))
            {
                return SqlDbType.DateTime;
            }
            //Ancho no limitado
            else if (t == typeof(byte[]))
            {
                return SqlDbType.VarBinary;
            }
            else return SqlDbType.Char;
        }
    }
}
