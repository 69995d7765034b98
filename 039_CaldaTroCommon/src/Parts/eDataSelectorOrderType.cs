namespace CaldaTro.Common.Parts
{
	/// <summary>
	/// The direction of one item of a data selector order, stored as its number.
	/// </summary>
	public enum eDataSelectorOrderType
	{
		Ascending = 0,
		Descending = 1
	}
}
