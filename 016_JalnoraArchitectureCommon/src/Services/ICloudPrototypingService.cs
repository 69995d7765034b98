/*
 * Registers server managers, lists cloud servers for a model, and obtains or validates connection
 * data for them.
 */
using System.Collections.Generic;
using Jalnora.Architecture.Common.Objects;

namespace Jalnora.Architecture.Common.Services
{
	public interface ICloudPrototypingService
	{
		bool RegisterServers(ICloudServerManager serverManager);
		bool GetConnectionString(KBModel model, string serverName, ref CloudConnectionData connection);
		/// <summary>
		/// This overload adds a force flag. Both overloads pass the connection by ref, so the
		/// caller's value goes in and may be replaced, and both return success as a bool.
		/// </summary>
		bool GetConnectionString(KBModel model, string serverName, ref CloudConnectionData connection, bool force);
		IEnumerable<CloudServer> GetServers(KBModel model);
		bool ValidateConnectionString(KBModel model, string appHost, string appUrl);
	}
}
