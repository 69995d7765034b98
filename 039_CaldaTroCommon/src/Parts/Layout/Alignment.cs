namespace CaldaTro.Common.Parts.Layout
{
	/// <summary>
	/// Where a report control's content sits in its box. The values are those of the designer's
	/// text alignment, so one converts to the other by number.
	/// </summary>
	public enum Alignment
	{
		Undefined = 0,
		TopLeft = 1,
		TopCenter = 2,
		TopRight = 4,
		MiddleLeft = 16,
		MiddleCenter = 32,
		MiddleRight = 64,
		BottomLeft = 256,
		BottomCenter = 512,
		BottomRight = 1024
	}
}
