/*
 * Client build request routed under the BUILD key. Target, Parameters, BuildCommandTask and the
 * connection settings all travel inside the serialized bytes, so RemoteConnectionInfo must stay
 * serializable for this message to serialize.
 */
using System;

namespace BuildServer.Data
{
    /// <summary> This message will request the start of the building task</summary>
    [Serializable]
    public class StartBuildMessage : BuildClientMessage
    {
        public const string KEY = "BUILD";

        /// <summary>The database connection information to be used when creating a DB in a remote instance</summary>
        public RemoteConnectionInfo ConnectionInfo { get; set; }

        /// <summary>The Dotfuscator target to build/process</summary>
        public string Target { get; set; }

        public string Parameters { get; set; }

        public int BuildCommandTask { get; set; }

        protected override string GetItemKey()
        {
            return KEY;
        }
    }
}
