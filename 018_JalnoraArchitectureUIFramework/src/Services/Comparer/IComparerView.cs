namespace Jalnora.Architecture.UI.Framework.Services.Comparer
{
	/// <summary>
	/// A view of a part in the comparer (source text, design ...); the frame keeps the scroll
	/// position of the two sides in step through these values.
	/// </summary>
	public interface IComparerView
	{
		int FirstVisibleX { get; set; }

		int FirstVisibleDisplayLineIndex { get; set; }

		int HorizontalScrollBarMaximum { get; }
	}
}
