/*
 * Extends IPositionable with a check on whether a given position is valid.
 */
using Jalnora.Architecture.UI.Framework.Editors;
using Jalnora.Common.Location;

namespace Jalnora.Patterns.WorkWithDevices.Editor
{
	public interface IPositionableCheck : IPositionable
	{
		bool ValidPosition(IPosition position);
	}
}
