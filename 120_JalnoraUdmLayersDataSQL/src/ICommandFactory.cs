using System.Data;

namespace Jalnora.Udm.Layers.Data.SQL
{
	/// <summary>
	/// Makes the commands of the command engine (SQLCommands, SQLConnection) on a KB's connection.
	/// </summary>
	public interface ICommandFactory
	{
		IDbCommand GetCommandFromSelect(string select);
		gxioSQL.SQLVersion Version { get; }
	}
}
