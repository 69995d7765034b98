using System;

namespace Jalnora.GXplorer.Runtime
{
	/// <summary>
	/// The format of a query field as the runtime receives it (its axis), and the readers of the format
	/// settings from the names they are stored under (QueryElementFormat's Axis, ExpandCollapse …).
	/// </summary>
	public class QueryFieldFormat
	{
		public QueryFieldFormat(QueryElementAxis axis)
		{
			Axis = axis;
		}

		public QueryElementAxis Axis { get; set; }

		/// <summary>
		/// An unknown name is Hidden.
		/// </summary>
		public static QueryElementAxis ConvertStringtoQueryElementAxis(string value)
		{
			return Parse(value, QueryElementAxis.Hidden);
		}

		public static QueryElementExpandCollapse ConvertStringtoQueryElementExpandCollapse(string value)
		{
			return Parse(value, QueryElementExpandCollapse.ExpandAllValues);
		}

		public static QueryElementFilterType ConvertStringtoQueryElementFilterType(string value)
		{
			return Parse(value, QueryElementFilterType.ShowAllValues);
		}

		public static QueryElementOrderType ConvertStringtoQueryElementOrderType(string value)
		{
			return Parse(value, QueryElementOrderType.None);
		}

		public static QueryElementSubtotals ConvertStringtoQueryElementSubtotals(string value)
		{
			return Parse(value, QueryElementSubtotals.Yes);
		}

		private static T Parse<T>(string value, T otherwise) where T : struct
		{
			T result;
			return Enum.TryParse(value, true, out result) && Enum.IsDefined(typeof(T), result) ? result : otherwise;
		}
	}
}
