/*
 * Holds the settings for an OLE DB connection to a knowledge base through the GXPublic provider
 * and opens it on request. The constructor fixes the version at 5, builds the connection string
 * from the knowledge base path, and validates the version against GXPublicVersionManager. A
 * version that is not listed makes the constructor throw. Connection is available only between
 * Open and Close; outside that window it throws KnowledgeBaseException.
 */
using System;
using System.Data.OleDb;
using System.Reflection;
using log4net;
using System.Diagnostics.CodeAnalysis;

namespace GXKnowledgeBase.GXPublic
{
	[SuppressMessage("Microsoft.Design", "CA1001:TypesThatOwnDisposableFieldsShouldBeDisposable", Justification = "Connection is disposed when closed")]
	internal class GXPublicConnection
	{
		private static readonly ILog log = LogManager.GetLogger ( MethodBase.GetCurrentMethod().DeclaringType );

		private OleDbConnection m_Connection;
		private Int32 m_GXPVersion;
		private String m_ConnectionString;

		public GXPublicConnection (String kbPath)
		{
			m_GXPVersion = 5;
			
			log.Debug ( "Querying GXPublic Factory" );
			m_ConnectionString = String.Format("Provider=GXPubGXX.GXPublic.5;Data Source={0}", kbPath);
			
			log.Debug ( String.Format ("Factory returned Version: {0} ConnectonString: \"{1}\"", m_GXPVersion, m_ConnectionString) );

			log.Debug ( String.Format ("Checking GXPublic Version information for {0}", m_GXPVersion) );
			// GetVersion throws KnowledgeBaseException for an unlisted id, so construction fails
			// early rather than at Open.
			GXPublicVersionManager.GetVersion ( m_GXPVersion ); // Checks that version is recognized by KBPublicNET.
			log.Debug ( "GXPublic Version information checked" );
		}

		public OleDbConnection Connection 
		{ 
			get 
			{
				if (m_Connection != null)
					return m_Connection;
				else
					throw new KnowledgeBaseException ( "Knowledge Base is not open" );
			}
		}
		
		public GXPublicVersion Version
		{
			get
			{
				return GXPublicVersionManager.GetVersion ( m_GXPVersion );
			}
		}

		public void Open ()
		{
			// Each call creates a new OleDbConnection object from the stored connection string.
			m_Connection = new OleDbConnection ();
			m_Connection.ConnectionString = m_ConnectionString;
			log.Debug ( String.Format ("Opening OleDB Connection with ConnectonString: \"{0}\"", m_ConnectionString) );
			m_Connection.Open ();
			log.Debug ( "OleDB connection opened" );
		}

		public void Close ()
		{
			if (m_Connection != null) 
			{
				log.Debug ( "Closing OleDB connection" );
				m_Connection.Close ();
				// Clearing the field makes a second Close a no-op and makes Connection throw until
				// Open is called again.
				m_Connection = null;
				log.Debug ( "OleDB connection closed" );
			}
		}

	}
}
