namespace CaldaTro.WebIdeProxy.ObjectBrowser
{
	/// <summary>
	/// Constants for ObjectBrowserFilter.DateFilter, held as ints rather than an enum. The value 0
	/// disables all date checks.
	/// </summary>
	public class DateFilter
	{
		/// <summary>
		/// No date filters.
		/// </summary>
		public static int None { get { return 0; } }
		/// <summary>
		/// Specify Date: Object must have been modified after the given date
		/// </summary>
		public static int AfterDate { get { return 1; } }
		/// <summary>
		/// Object must have been modified after its specification date
		/// </summary>
		public static int AfterSpecification { get { return 2; } }
		/// <summary>
		/// Date Imported
		/// </summary>
		public static int AfterConsolidation { get { return 3; } }

		public DateFilter()
		{
		}

	}
}
