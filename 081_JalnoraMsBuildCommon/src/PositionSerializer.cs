using Jalnora.Common.Location;

namespace Jalnora.MsBuild.Common
{
	/// <summary>
	/// Writes a message's position for the IDE's output lines: the position's type and its text.
	/// </summary>
	internal static class PositionSerializer
	{
		public static string ToString(IPosition position)
		{
			return position.GetType().FullName + ":" + position.ToString();
		}
	}
}
