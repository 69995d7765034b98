namespace Jalnora.Common.Helpers.IO
{
	/// <summary>
	/// DotNet framework versions
	/// </summary>
	public enum FrameworkVersion : int
	{
        /// <summary>
        /// Ordered values, so comparisons like &gt;= V20 follow release order.
        /// </summary>
        V11 = 0, 
		V20 = 1, 
		V30 = 2,
        V35 = 3,
		Current = 4,
		v4 = 5
	}
}
