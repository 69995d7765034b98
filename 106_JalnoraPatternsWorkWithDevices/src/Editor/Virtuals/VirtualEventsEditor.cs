/*
 * Fragment editor on the /instance/level/detail path that hosts an EventsEditor and can be moved
 * to a named event.
 */
using Jalnora.Architecture.UI.Framework;
using Jalnora.Architecture.UI.Framework.Editors;
using Jalnora.Common.Location;
using Jalnora.Packages.Patterns.Objects;

namespace Jalnora.Patterns.WorkWithDevices.Editor.Virtuals
{
	/// <DBDescription>
	/// Clase Virtual Editor de Eventos
	/// </DBDescription>
	public class VirtualEventsEditor : PatternFragmentEditor
	{
		public VirtualEventsEditor() :
			base("/instance/level/detail")
		{
		}
		
		public override IPatternFragmentLoader CreateEditor()
		{
			return new EventsEditor(this);
		}
		
		public override IPosition CurrentPosition
		{
			set
			{
				Jalnora.Packages.Patterns.Objects.PatternElementEventPosition position = value as Jalnora.Packages.Patterns.Objects.PatternElementEventPosition;
				// An event position scrolls the active editor to that event, which requires
				// ActiveEditor to implement IEventsEditor; any other position, including null,
				// goes to the base setter.
				if (position != null)
				{
					(ActiveEditor as IEventsEditor).GoToEvent(position.EventName);
				}
				else
				{
					base.CurrentPosition = value;
				}
			}
		}
	}
}
