/*
 * Editor command for a dashboard Action element that opens the instance's Events part at the event
 * named after the action. Query enables it only when the action has a non-empty Name. Exec gets
 * the quoted event name from DashboardEditorHelper.ItemEventName and opens the Events part
 * positioned at that event.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Common.Framework.Commands;
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Location;
using CaldaTro.Common.Service;
using Jalnora.Packages.Patterns.Custom;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Patterns.Dashboard.Helpers;
using Jalnora.Patterns.Dashboard.Resources;
using System;

namespace Jalnora.Patterns.Dashboard.Editor
{
	public class CommandGoToEvent: PatternEditorCommand
	{
		public CommandGoToEvent(PatternInstanceElement onElement)
			: base(onElement)
		{
		}

		public override string Text
		{
			get { return Strings.GoToEvent; }
		}

		/// <summary>
		/// Marked as the default command, so it is the one the editor offers first for an Action
		/// element.
		/// </summary>
		public override bool IsDefault
		{
			get
			{
				return true;
			}
		}

		public override void Query(CommandData cmdData, CommandStatus status)
		{
			// Any element type other than "Action" gets a disabled command, because there is no
			// event to jump to.
			if (this.BaseElement.Type == "Action")
			{
				string eventName = this.BaseElement.Attributes.GetPropertyValue<string>("Name");
				status.Enable(!string.IsNullOrEmpty(eventName));
			}
			else
			{
				status.Enable(false);
			}
		}

		public override void Exec(CommandData cmdData)
		{
			// The name comes back quoted, so Name "Refresh" becomes "'Refresh'". That is the same
			// form InitializeElement writes in "Event 'Refresh'", which is what lets the position
			// match.
			string eventName = DashboardEditorHelper.ItemEventName(this.BaseElement);
			if (!string.IsNullOrEmpty(eventName))
			{
				UIServices.Objects.Open(this.BaseElement.Instance, OpenDocumentOptions.ObjectVersionPart(PartType.Events, new EventPosition(this.BaseElement.Instance.Parts[PartType.Events], eventName)));
			}
		}
	}
}
