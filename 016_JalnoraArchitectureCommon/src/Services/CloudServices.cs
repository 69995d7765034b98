/*
 * Declares the contract of a cloud server: a name, a description, a connection-string lookup per
 * model and a settings check against an application URL. It also defines the data object those
 * lookups fill by reference with application and database connection settings.
 */
using Jalnora.Architecture.Common.Objects;

namespace Jalnora.Architecture.Common.Services
{
	public abstract class CloudServer
	{
		public abstract string Name { get; }
		public abstract string Description { get; }
		public abstract bool GetConnectionString(KBModel model, ref CloudConnectionData connection);
		public abstract bool GetConnectionString(KBModel model, ref CloudConnectionData connection, bool force);
		public abstract bool ValidateSettings(KBModel model, string appUrl);
	}

	public class CloudConnectionData
	{
		public enum DBTypes { Principal, GAM,
		// Names the callers also use (values of their own).
		CustomDB = 1000,
		OfficialDB = 1001,
	};

		/// <summary>
		/// A new instance targets the Principal database type; DBMS starts at 0 and every string at
		/// null.
		/// </summary>
		public CloudConnectionData()
			: this(DBTypes.Principal)
		{
		}

		public CloudConnectionData(DBTypes dbType)
		{
			DBType = dbType;
		}

		public string VersionName { get; set; }
		public string AppHostName { get; set; }
		public string AppUrl { get; set; }
		public string DBServerName { get; set; }
		public string DBName { get; set; }
		public string DBUserName { get; set; }
		public string DBUserPassword { get; set; }
		public string DBAdditionalConnectionInfo { get; set; }
		public DBTypes DBType { get; set; }
		public int DBMS { get; set; }
	}
}
