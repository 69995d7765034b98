namespace Jalnora.Patterns.Dashboard.Resources
{
	/// <summary>
	/// The texts the dashboard's editor shows.
	/// </summary>
	internal static class Strings
	{
		/// <summary>The editor command that opens the event of the selected action.</summary>
		public static string GoToEvent
		{
			get { return "Go to event"; }
		}

		/// <summary>The description of the dashboard's instance part.</summary>
		public static string TabPartDescription
		{
			get { return "Dashboard"; }
		}
	}
}
