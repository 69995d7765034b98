namespace Jalnora.GXplorer.Common.Parts
{
	/// <summary>
	/// Kinds of query element; an aggregation's function name is its lower-cased name.
	/// </summary>
	public enum QueryElementType
	{
		Aggregation
	}

	/// <summary>
	/// The interval operators of a range: 1 open at both ends, 2 closed at the right, 3 closed at the
	/// left, 4 closed at both (QueryRangeCollection's splitRange).
	/// </summary>
	public enum QueryIntervalType
	{
		id_INTERVAL1,
		id_INTERVAL2,
		id_INTERVAL3,
		id_INTERVAL4
	}
}
