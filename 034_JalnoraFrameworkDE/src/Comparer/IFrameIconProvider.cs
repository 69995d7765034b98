using System.Drawing;

namespace Jalnora.FrameworkDE.Comparer
{
	/// <summary>
	/// Gives a comparer page its icon, which may change when the sides are swapped.
	/// </summary>
	public interface IFrameIconProvider
	{
		Icon Icon { get; }

		void SwapSides();
	}
}
