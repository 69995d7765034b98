namespace Jalnora.Architecture.Common.Services
{
	/// <summary>
	/// Common services within the dll context.
	/// </summary>
	public class CommonServices
	{
		/// <summary>
		/// <code>IOutputService</code> interface.
		/// </summary>
		public static IOutputService Output
		{
			// Resolved by the GUID of the concrete service class on every access; returns null if
			// that service is missing or does not implement the interface.
			get { return Services.GetService(typeof(OutputService).GUID) as IOutputService; }
		}
		/// <summary>
		/// <code>IStatisticsService</code> interface
		/// </summary>
		public static IStatisticsService Statistics
		{
			get { return Services.GetService(typeof(StatisticsService).GUID) as IStatisticsService; }
		}
	}
}
