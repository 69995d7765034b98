using System;
using System.Collections.Generic;
using Jalnora.Gam.Helpers;

namespace Jalnora.Gam.Common
{
    /// <summary>
    /// What the packager reads of the open knowledge base: the target model's data store, its bin
    /// directory and the GAM metadata the platform program reports.
    /// </summary>
    public class KBInfo
    {
        public KBInfo()
        {
            DBConnections = new List<DBConnectionConfig>();
        }

        public string Name { get; set; }
        public List<DBConnectionConfig> DBConnections { get; set; }
        public string GamVersion { get; set; }
        public string DbmsVersion { get; set; }
        public int Dbms { get; set; }
        public int Language { get; set; }
        public string ModelBinDir { get; set; }
        public string GamAdminName { get; set; }
        public string RepositoryID { get; set; }
    }

    /// <summary>
    /// The result a GAM platform program prints: a result and its errors.
    /// </summary>
    public class ExternalProcResult
    {
        public enum OperationResult
        {
            Success,
            Error
        }

        public class Error
        {
            public string Code { get; set; }
            public string Message { get; set; }
        }

        public ExternalProcResult()
        {
            Result = OperationResult.Error;
            Errors = new List<Error>();
        }

        public OperationResult Result { get; set; }
        public List<Error> Errors { get; set; }
    }

    /// <summary>
    /// The repositories' connections the connection-file program takes (Filters).
    /// </summary>
    public class WWConnectionFileInput
    {
        public class Filter
        {
            public string ConnectionName { get; set; }
            public string Repository { get; set; }
        }

        public WWConnectionFileInput()
        {
            Filters = new List<Filter>();
        }

        public List<Filter> Filters { get; set; }
    }

    /// <summary>
    /// The connection-file program's answer: its status and the repositories with their connections.
    /// </summary>
    public class WWConnectionFileOutput
    {
        public class ResponseStatus
        {
            public class Error
            {
                public int Code { get; set; }
                public string Message { get; set; }
            }

            public ResponseStatus()
            {
                Errors = new List<Error>();
            }

            public int Code { get; set; }
            public List<Error> Errors { get; set; }
        }

        public class RepConnectionsItem
        {
            public class Connection
            {
                public string ConnectionName { get; set; }
                public string ConnectionType { get; set; }
            }

            public RepConnectionsItem()
            {
                Connections = new List<Connection>();
            }

            public string Repository { get; set; }
            public string RepositoryName { get; set; }
            public List<Connection> Connections { get; set; }
        }

        public WWConnectionFileOutput()
        {
            Status = new ResponseStatus();
            RepConnections = new List<RepConnectionsItem>();
        }

        public ResponseStatus Status { get; set; }
        public List<RepConnectionsItem> RepConnections { get; set; }
    }
}
