namespace CaldaTro.Common.Parts.Layout
{
	/// <summary>
	/// A report layout, or a designer document showing one: whether it is laid out in text mode.
	/// </summary>
	public interface IReportLayout
	{
		bool IsTextMode { get; set; }
	}
}
