/*
 * Contract that exposes custom properties as an untyped object.
 */
namespace Jalnora.Patterns.WorkWithDevices.Editor
{
	public interface ILayoutCustomProperties
	{
		object Properties { get; }
	}
}
