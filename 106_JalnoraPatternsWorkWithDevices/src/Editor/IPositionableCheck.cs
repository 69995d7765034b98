using Jalnora.Common.Location;

namespace Jalnora.Patterns.WorkWithDevices.Editor
{
	public interface IPositionableCheck
	{
		/// <summary>
		/// Lets an editor reject a position before navigating to it.
		/// </summary>
		bool ValidPosition(IPosition position);
	}
}
