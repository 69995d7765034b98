using Jalnora.Architecture.UI.Framework.Services;

namespace Jalnora.Aldanix.Common.Helpers
{
	/// <summary>
	/// Where the workflow code runs.
	/// </summary>
	public static class AldanixInfoHelper
	{
		/// <summary>
		/// True outside the IDE (a build task or a command-line tool), where no command dispatcher is
		/// registered and nobody can be asked.
		/// </summary>
		public static bool IsStandaloneRunning
		{
			get { return !UIServices.IsCommandDispatcherAvailable; }
		}
	}
}
