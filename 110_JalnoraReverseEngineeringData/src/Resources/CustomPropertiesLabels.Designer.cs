namespace Jalnora.ReverseEngineering.Data.Resources
{ 
	public static class CustomPropertiesLabels
	{ 
		public static string ServerPort
		{
			get { return CustomProperties.Port; }
		}

		public static string JDBCDriver
		{
			get { return CustomProperties.JDBCDriver; }
		}

		public static string ODBCDatasource
		{
			get { return CustomProperties.Datasource; }
		}

		public static string ODBCDriver
		{
			get { return CustomProperties.ODBCDriver; }
		}

		public static string ODBCMechanism
		{
			get { return CustomProperties.Mechanism; }
		}

		public static string DBMS
		{
			get { return CustomProperties.ConnectionDBMS; }
		}
	}
}
