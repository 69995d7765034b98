/*
 * Lists aggregation choices for a query element, converted to and from other types by
 * QueryElementAggregationTypeConverter.
 */
using Jalnora.Common.Helpers.Kmw;

using System.ComponentModel;

namespace Jalnora.GXplorer.Common.CustomTypes
{
	[TypeConverter(typeof(QueryElementAggregationTypeConverter))]
	[KmwElement(Name = "QueryElement")]
	public enum QueryElementAggregationType
	{
		Sum,
		Average,
		Count,
		None,
	}
}
