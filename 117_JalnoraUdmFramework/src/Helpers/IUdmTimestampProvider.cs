using System;

namespace Jalnora.Udm.Framework.Helpers
{
	/// <summary>
	/// Used for the implementation of CVS to find out the current timestamp in the providers. The current implementation uses 
	/// this to find the current version of a model in the SQL provider.
	/// </summary>
	public interface IUdmTimestampProvider
	{
		/// <summary>
		/// Nullable, so a provider without a timestamp can return null.
		/// </summary>
		DateTime? CurrentTimestamp
		{
			get;
		}
	}
}
