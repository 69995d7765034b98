using System;
using Jalnora.Common.Diagnostics;
using Jalnora.Udm.Architecture.Common;
using Jalnora.Udm.Layers.Common;


namespace Jalnora.Architecture.Common.Objects
{
	/// <summary>
	/// Excepcion lanzada cuando ocurren errores al abrir la Knowledgebase
	/// </summary>
	public class OpenKnowledgeBaseException : GxException
	{
		/// <summary>
		/// Left as Unknown when the message-based constructors are used.
		/// </summary>
		private ErrorCode m_err;
		/// <summary>
		/// Null when the supplied connection info is not a KBConnectionInfo.
		/// </summary>
		private KBConnectionInfo m_info;

		/// <summary>
		/// Códigos de error
		/// </summary>
		public enum ErrorCode
		{
			/// <summary>
			/// Unknown error
			/// </summary>
			Unknown,
			/// <summary>
			/// The server is unavailable
			/// </summary>
			ServerUnavailable,
			/// <summary>
			/// The povided credentials are invalid
			/// </summary>
			AuthenticationFailed,
			/// <summary>
			/// The specified directory doesn't contain a valid KB
			/// </summary>
			InvalidDirectory,
			/// <summary>
			/// The specified Database doesn't exist in the server specified
			/// </summary>
			DatabaseMissing,
			/// <summary>
			/// The user has not enough permissions on the Database specified
			/// </summary>
			NoPermissionsOnDB,
			// The team server's names: a database that cannot be opened or holds no metadata is a missing one.
			OpenDatabaseAuthenticationFailed = AuthenticationFailed, OpenDatabaseError = DatabaseMissing, MetadataNotFoundError = DatabaseMissing
		}

		#region public properties

		/// <summary>
		/// Read only
		/// </summary>
		public ErrorCode Error
		{
			get { return m_err; }
		}
		/// <summary>
		/// Read only
		/// </summary>
		public KBConnectionInfo ConnectionInfo
		{
			get { return m_info; }
		}
		#endregion

		#region Constructors
		/// <summary>
		/// Default constructor
		/// </summary>
		public OpenKnowledgeBaseException()
		{
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="message">message</param>
		/// <param name="innerException">innerException</param>
		/// <param name="info">info</param>
		public OpenKnowledgeBaseException(string message, Exception innerException, IKBConnectionInfo info)
			:base(message, innerException)
		{
			// Only the concrete KBConnectionInfo is kept; other IKBConnectionInfo implementations
			// are dropped to null.
			m_info = info as KBConnectionInfo;
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="code">code</param>
		/// <param name="info">info</param>
		public OpenKnowledgeBaseException(ErrorCode code, IKBConnectionInfo info)
			: base(code.ToString())
		{
			m_info = info as KBConnectionInfo;
			m_err = code;
		}

		#endregion
	}
}
