namespace Vallevan.SqlServer
{
    using System;
    using System.Data;
    using System.Xml;
    using System.Data.SqlTypes;
    using Microsoft.SqlServer.Server;
    using System.Data.SqlClient;
    using Vallevan.Utils;
    
    /// <summary>
    /// Helpers for CLR code running inside SQL Server; every method needs SqlContext, so none works
    /// from a client process.
    /// </summary>
    public class Utilities
    {
        /// <summary>
        /// Returns a DataSet wrapped by a SqlXml object
        /// </summary>
        /// <param name="dataSet">The dataset to wrap.</param>
        public static void ReturnDataSetAsXml(DataSet dataSet)
        {
            // Wrap the dataset in a SqlXml value read through a DataSetReader.

            SqlXml p = new SqlXml(new DataSetReader(dataSet)); 

            // Define the metadata of the result rows.
            // One XML column named "xmlType" is returned.
            SqlDataRecord r = new SqlDataRecord(new SqlMetaData[] { new SqlMetaData("xmlType", SqlDbType.Xml) });

            // Write that metadata to tell the client what is coming.
            SqlContext.Pipe.SendResultsStart(r);
            
            // Set values for each data cell in the row.
            // One row of XML data is returned.
            r.SetSqlXml(0, p);
            
            // Actually send the row to the client
            SqlContext.Pipe.SendResultsRow(r);

            // Tell the client no more data is coming.
            SqlContext.Pipe.SendResultsEnd();
        }

        /// <summary>
        /// Send Error Data/information to the client.
        /// </summary>
        /// <param name="sData">The data to send.</param>
        public static void SendErrorData(string sData)
        {
            SqlContext.Pipe.Send(sData);
        }

        /// <summary>
        /// Raise an error immediately
		/// </summary>
		/// <param name="sMessage">The message to display.</param>
        public static void RaiseError(string sMessage)
        {
            // The context connection reuses the caller's session inside the server, so it only
            // opens in code run by SQL Server.
            using (SqlConnection objConnection = new SqlConnection("context connection=true"))
            {
                objConnection.Open();
                // Severity 11 makes the client receive an error rather than an informational
                // message.
                SqlCommand objCommand = new SqlCommand(" RAISERROR( @message, 11, 1)", objConnection);
                // A parameter whose Value is null counts as not supplied, so null becomes an empty
                // string; longer messages are cut to 2047 characters.
                objCommand.Parameters.Add("@message", SqlDbType.NVarChar, 2047).Value = sMessage ?? String.Empty;
                // ExecuteAndSend routes the RAISERROR straight to the calling client instead of to
                // this method.
                SqlContext.Pipe.ExecuteAndSend(objCommand);
            }
        }
    }
}
