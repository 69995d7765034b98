/*
 * Exposes a current position that can be both read and replaced.
 */
using Jalnora.Common.Location;

namespace Jalnora.Architecture.UI.Framework.Editors
{
	public interface IPositionable
	{
		IPosition CurrentPosition { get; set; }
	}
}
