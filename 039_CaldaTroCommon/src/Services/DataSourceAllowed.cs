using System;

namespace CaldaTro.Common.Services
{
	/// <summary>
	/// Where a user control may take its data from; a control definition allows several.
	/// </summary>
	[Flags]
	public enum DataSourceAllowed
	{
		None = 0,
		Static = 1,
		Dynamic = 2,
		Custom = 4,
		Display = 8,
		GridCell = 16,
	}
}
