using System;

namespace Jalnora.Aldanix.Common.Events
{
	/// <summary>
	/// Event args class that represent a Aldanix Kb that is going to be converted to a Gx Kb.
	/// </summary>
    public class AldanixKbConversionEventArgs : EventArgs
    {
		/// <summary>
		/// Path to the Aldanix project.
		/// </summary>
		public string AldanixProjectPath { get; set; }
	}
}
