/*
 * Contract for a positionable editor that can go to a named event.
 */
using Jalnora.Architecture.UI.Framework.Editors;

namespace Jalnora.Patterns.WorkWithDevices.Editor
{
	public interface IEventsEditor : IPositionable
	{
		void GoToEvent(string eventName);
	}
}
