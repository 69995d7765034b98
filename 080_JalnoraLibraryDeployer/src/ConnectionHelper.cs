using Jalnora.Aldanix.Utils;

namespace Jalnora.LibraryDeployer
{
	/// <summary>
	/// What the deployers ask of a DBMS (integrated security, the JDBC URL of a library's configuration): the
	/// Aldanix utilities' connection helper of that DBMS, given the library's connection settings.
	/// </summary>
	internal class ConnectionHelper
	{
		private readonly DBConnectionHelper m_Helper;

		public ConnectionHelper(DBConnectionHelper helper)
		{
			m_Helper = helper;
		}

		public bool SupportsIntegratedSecurity
		{
			get { return m_Helper.SupportsIntegratedSecurity; }
		}

		public string GetIntegratedSecurityAttrs(bool useIntegratedSecurity)
		{
			return m_Helper.GetIntegratedSecurityAttrs(useIntegratedSecurity);
		}

		public string BuildJdbcUrl(DeployConfig config)
		{
			DBConnectionConfig connection = new DBConnectionConfig();
			connection.ServerHost = config.ServerHost;
			connection.ServerPort = config.ServerPort;
			connection.DBName = config.DbName;
			connection.InformixServerInstance = config.InformixServerInstance;
			connection.JdbcDriver = config.JdbcDriver;
			return m_Helper.BuildJdbcUrl(connection);
		}
	}

	internal static class ConnectionHelperFactory
	{
		/// <summary>
		/// Null for a DBMS the utilities have no helper for.
		/// </summary>
		public static ConnectionHelper GetHelper(int dbmsCode)
		{
			DBConnectionHelper helper = DBConnectionHelperFactory.GetHelper(dbmsCode);
			return helper == null ? null : new ConnectionHelper(helper);
		}
	}

	internal static class GeneralHelper
	{
		public static string GetJDKInterpreterPath()
		{
			return JdkInfoHelper.GetJdkInterpreterPath();
		}
	}
}
