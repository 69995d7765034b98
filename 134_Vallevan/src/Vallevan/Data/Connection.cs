namespace Vallevan.Data
{
	using System.Data;

	/// <summary>
	/// The data-access connection a Command runs on: the database connection it wraps.
	/// </summary>
	public class Connection
	{
		public Connection(IDbConnection dbConnection)
		{
			DbConnection = dbConnection;
		}

		public IDbConnection DbConnection { get; private set; }
	}
}
