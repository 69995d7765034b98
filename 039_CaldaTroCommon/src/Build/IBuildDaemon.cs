using System.Collections.Generic;
using Jalnora.Common.Helpers.Build;

namespace CaldaTro.Common.Build
{
	/// <summary>
	/// The client side of a build daemon (specifier or generator): what it sends before the daemon
	/// runs, how it handles each response, and the output sections it writes besides its own.
	/// </summary>
	public interface IBuildDaemon
	{
		void DaemonPreExecute(BuildDaemon daemon, BuildParameters daemonParams);
		bool DaemonHandleResponse(BuildDaemon daemon, BuildResponse response, BuildParameters daemonParams, out bool retValue);
		void SavePerfProps(BuildDaemon daemon);
		IEnumerable<string> GetOtherSectionNames();
	}
}
