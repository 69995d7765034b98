/*
 * A connection-failure exception that carries an ErrorCode, built from a message and inner
 * exception or from a code alone.
 */
using System;
using Jalnora.Common.Diagnostics;

namespace Jalnora.Udm.Framework
{
    public class ConnectionException : GxException
    {
        private ErrorCode m_err;

        /// <summary>
        /// Stays Unknown (0) unless the ErrorCode constructor is used, since only it sets the
        /// field.
        /// </summary>
        public ErrorCode Error
        {
            get { return m_err; }
        }

        public ConnectionException()
            : base()
        {
        }

        public ConnectionException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        public ConnectionException(ErrorCode error)
        {
            m_err = error;
        }

        public enum ErrorCode
        {
            Unknown = 0,
            /// <summary>
            /// Values count up from Unknown, so ServerUnavailable is 1 and
            /// FileSystemPermisionsDenied is 5.
            /// </summary>
            ServerUnavailable,
            AuthenticationFailed,
            NoPermisionsOnDB,
            NoCreateDatabasePermisions,
            FileSystemPermisionsDenied,
            // The spelling the callers also use.
            NoPermissionsOnDB = NoPermisionsOnDB,
		// Names the callers also use (values of their own).
		BadLogin = 1000,
		/// <summary>
		/// Explicit values from 1000 keep these apart from the implicit codes 0 to 5.
		/// </summary>
		DatabaseAccess = 1001,
		NoAttachPermissions = 1002,
		NoUserDatabase = 1003,
		TCPNoServer = 1004,
	}
    }
}
