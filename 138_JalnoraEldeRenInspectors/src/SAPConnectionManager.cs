using System;
using System.IO;
using System.Runtime.Serialization;
using SAP.Middleware.Connector;

namespace Jalnora.EldeRen.Inspectors
{
	/// <summary>
	/// The SAP system the inspector reads from: the connection's settings (saved by the connection
	/// dialog in the user's settings, SAPConnectionCatalog.json) and the connector destination of
	/// that name.
	/// </summary>
	[DataContract]
	public class SAPConnectionManager
	{
		private static SAPConnectionManager s_Instance;

		public const string CatalogFileName = "SAPConnectionCatalog.json";

		[DataMember] public string ConnectionName { get; set; }
		[DataMember] public string AppServer { get; set; }
		[DataMember] public string SystemNumber { get; set; }
		[DataMember] public string SystemId { get; set; }
		[DataMember] public string Client { get; set; }
		[DataMember] public string User { get; set; }
		[DataMember] public string Password { get; set; }
		[DataMember] public string Language { get; set; }
		[DataMember] public string RouterString { get; set; }

		public SAPConnectionManager()
		{
			ConnectionName = "SAP";
		}

		public static SAPConnectionManager Instance()
		{
			if (s_Instance == null)
			{
				s_Instance = new SAPConnectionManager();
			}
			return s_Instance;
		}

		/// <summary>
		/// Makes these settings the current connection and its destination known to the connector.
		/// </summary>
		public void initConnection()
		{
			s_Instance = this;
			RfcDestinationManager.RegisterDestination(ConnectionName);
		}

		/// <summary>
		/// The settings that identify the system (not the password), one text: two connections
		/// with the same text read the same system.
		/// </summary>
		public string ToStringValues()
		{
			return string.Join(";", ConnectionName, AppServer, SystemNumber, SystemId, Client, User, Language, RouterString);
		}

		public static string LoadConnectionData(string fileName)
		{
			return File.ReadAllText(fileName);
		}

		public static void SaveConnectionData(string fileName)
		{
			File.WriteAllText(fileName, Instance().ToStringValues());
		}
	}
}
