/*
 * Contract for layout containers that can be asked to make sure an insert point exists.
 */
namespace Jalnora.Patterns.WorkWithDevices.Editor
{
	public interface ILayoutContainer
	{
		void EnsureInsertPoint();
	}
}
