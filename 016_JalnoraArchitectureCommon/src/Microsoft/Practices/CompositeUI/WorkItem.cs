/*
 * A named holder for event topics keyed by name, with the expected event argument type and an
 * optional filter deciding whether an argument should fire.
 */
using System;
using System.Collections.Generic;
using Microsoft.Practices.CompositeUI.EventBroker;

namespace Microsoft.Practices.CompositeUI
{
	internal class WorkItem
	{
		#region Constructors
		public WorkItem(string name, Type eventArgumentType, Predicate<EventArgs> matchEventArgument)
		{
			Name = name;
			EventArgumentType = eventArgumentType;
			MatchEventArgument = matchEventArgument;
			// Starts empty, and the reference never changes.
			EventTopics = new Dictionary<string, EventTopic>();
		}
		#endregion

		#region Properties
		public string Name { get; private set; }

		public Dictionary<string, EventTopic> EventTopics { get; private set; }

		public Type EventArgumentType { get; private set; }

		private Predicate<EventArgs> MatchEventArgument { get; set; }

		#endregion

		#region Methods

		public bool ShouldFireEvent(EventArgs args)
		{
			// A null filter lets every argument fire; otherwise the filter's result decides.
			return MatchEventArgument == null || MatchEventArgument.Invoke(args);
		}

		#endregion
	}
}
