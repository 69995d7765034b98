/*
 * Contract for editors that react when focus is triggered on them.
 */
namespace Jalnora.Patterns.WorkWithDevices.Editor
{
	public interface IEditorWithEvents
	{
		void OnTriggerFocus();
	}
}
