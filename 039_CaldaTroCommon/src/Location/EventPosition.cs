/*
 * Marks a position inside a part by event name, kept in the base class's Name.
 */
using Jalnora.Architecture.Common.Objects;

namespace CaldaTro.Common.Location
{
	public class EventPosition : KBPartPositionByName
	{
		public EventPosition(KBObjectPart part, string eventName) : base(part, eventName) { }

        /// <summary>
        /// Setting EventName changes the base Name itself; no separate copy is kept.
        /// </summary>
        public string EventName { get { return Name; } set { Name = value; } }

		public override string ToString() => Resources.Messages.FormatPositionEvent(EventName);
	}
}
