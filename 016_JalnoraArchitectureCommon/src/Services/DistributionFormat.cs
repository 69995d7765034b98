using System;

namespace Jalnora.Architecture.Common.Services
{
	public enum DistributionFormat
	{
		/// <summary>
		/// Kbx output.
		/// </summary>
		Kbx,
		/// <summary>
		/// Single developer packaging.
		/// This format supports new features regarding single developer vers. team development
		/// in GX Live Ag. May not be compatible with Versions prior to that.
		/// </summary>
		Xpz,
		/// <summary>
		/// Team development packaging.
		/// </summary>
		Xpw,
	}
}
