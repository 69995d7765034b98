namespace Jalnora.Aldanix.Common.Helpers
{
	/// <summary>
	/// The DBMS of a data store (its Dbms number), as the workflow deployer codes it (see the
	/// Utils part's DbmsTypes).
	/// </summary>
	public enum DbmsType
	{
		None = 0,
		IBMDB2 = 5,
		Oracle = 7,
		OS400 = 9,
		Informix = 11,
		MSSQLServer = 12,
		PostgreSQL = 15,
		MySQL = 18
	}
}
