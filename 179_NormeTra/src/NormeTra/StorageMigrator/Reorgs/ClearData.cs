/*
 * Empties every table listed by SchemaHelper.TABLES by running one DELETE statement per table, in
 * list order. All statements share a single SQL connection built from the Entity Framework
 * context's store connection string. The first failing statement stops the run: RunReorg reports
 * it and returns false, and the section is closed with the outcome.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using NormeTra.EFDataLayer;
using NormeTra.StorageMigrator.Util;
using UtilityHelper.Common;
using NormeTra.StorageMigrator.Interfaces;

namespace NormeTra.StorageMigrator.Reorgs
{
    class ClearData : IReorg
    {
        private OutputWriter m_writer;

        public ClearData(OutputWriter writer)
        {
            m_writer = writer;
        }

        public bool RunReorg()
        {
            bool success = true;

            try
            {
                Writer.StartSection("ClearData");
                using (var ctx = new GXserverStorageEntities())
                {
                    // The context's Connection is cast to EntityConnection to reach the underlying
                    // store connection string, which the builder parses for a plain SqlConnection.
                    SqlConnectionStringBuilder connectionStringBuilder = new SqlConnectionStringBuilder(((System.Data.Entity.Core.EntityClient.EntityConnection)ctx.Connection).StoreConnection.ConnectionString);
                    using (var sqlConnection = new SqlConnection(connectionStringBuilder.ConnectionString))
                    {
                        sqlConnection.Open();
                        try
                        {
                            // No transaction wraps the loop, so tables deleted before a failure
                            // stay empty.
                            foreach (var cmd in GetCommands())
                            {
                                try
                                {
                                    SqlCommand sqlCommand = new SqlCommand(cmd, sqlConnection);
                                    sqlCommand.ExecuteNonQuery();
                                }
                                catch (Exception)
                                {
                                    // Names the failing statement, then rethrows to the outer
                                    // catch, which logs the exception and returns false.
                                    Writer.AddErrorLine(string.Format("There was an error executing: {0}", cmd));
                                    throw;
                                }
                            }
                        }
                        finally
                        {
                            if (sqlConnection != null) sqlConnection.Close();
                        }
                    }
                }
                return success;
            }
            catch (Exception ex)
            {
                // success is cleared before the finally block runs, so the section closes as
                // failed.
                success = false;
                Writer.AddErrorLine("Error deleting data", ex);
                return false;
            }
            finally
            {
                Writer.EndSection("ClearData", success);
            }
        }

        public OutputWriter Writer { get { return m_writer; } }

        /// <summary>
        /// Lazy iterator: statements are produced as the loop pulls them. Brackets quote each name,
        /// so table T gives DELETE FROM [T].
        /// </summary>
        public IEnumerable<string> GetCommands()
        {
            foreach (var table in SchemaHelper.TABLES)
            {
                yield return string.Format("DELETE FROM [{0}]", table);
            }
        }
    }
}
