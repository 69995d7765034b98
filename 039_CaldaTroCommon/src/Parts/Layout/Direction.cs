namespace CaldaTro.Common.Parts.Layout
{
	/// <summary>
	/// The way a report line is drawn across its box. Lines take only Horizontal and Vertical;
	/// DirectionCustomTypeConverter leaves BackSlant and Undefined out of the list.
	/// </summary>
	public enum Direction
	{
		Undefined,
		Horizontal,
		Vertical,
		Slant,
		BackSlant
	}
}
