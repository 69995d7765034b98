/*
 * Connection settings for a store: a location, a server instance, a database name, two connection
 * strings and a multi-user switch. Of these, only Directory is writable.
 */
namespace Jalnora.Udm.Architecture.Common
{
	public interface IKBConnectionInfo
	{
		string Location { get; }

		string Directory { get; set; }

		string ConnectionStringBasic { get; }

		string ConnectionStringFull { get; }

		string ServerInstance { get; }

		string DBName { get; }

		bool EnableMultiUser { get; }
	}
}
