/*
 * Exposes a platform's OS, version and name, and its bounds rectangle together with that
 * rectangle's name.
 */
using System.Drawing;

namespace Jalnora.Patterns.WorkWithDevices.Helpers
{
	public interface IPlatformInfo
	{
		string PlatformOS { get; }
		string PlatformVersion { get; }
		string PlatformBoundsName { get; }
		string PlatformName { get; }
		Rectangle PlatformBounds { get; }
	}
}
