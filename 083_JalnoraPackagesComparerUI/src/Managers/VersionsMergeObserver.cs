/*
 * Forwards merge notifications to subscribers of the matching events and records, after each one,
 * whether the merge hit an unresolved conflict. Each On method passes through OnEventHappened.
 * Conflict notifications are flagged as non-progress, while started, finished and avoided
 * notifications are flagged as progress. Every call overwrites Conflicted, so it reflects only the
 * latest notification. Canceled is fixed at false.
 */
using System;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Events.Merge;
using Jalnora.Architecture.Common.Events;
using Jalnora.Architecture.Common.Objects;

namespace Jalnora.Packages.Comparer.UI.Managers
{
	internal class VersionsMergeObserver : IMergeObserver
	{
		public event EventHandler<PartConflictFoundEventArgs> PartConflictFound;
		public event EventHandler<SourceConflictFoundEventArgs> SourceConflictFound;
		public event EventHandler<PropertyConflictFoundEventArgs> PropertyConflictFound;
		public event EventHandler<KBObjectMergeStartedEventArgs> KBObjectMergeStarted;
		public event EventHandler<KBObjectMergeFinishedEventArgs> KBObjectMergeFinished;
		public event EventHandler<KBObjectEventArgs> MergeAvoided;

		public bool Canceled => false;

		public bool Conflicted
		{
			get;
			set;
		}

		public void OnPartConflictFound(object sender, PartConflictFoundEventArgs args)
		{
			OnEventHappened(PartConflictFound, sender, args, false);
		}

		public void OnSourceConflictFound(object sender, SourceConflictFoundEventArgs args)
		{
			OnEventHappened(SourceConflictFound, sender, args, false);
		}

		public void OnPropertyConflictFound(object sender, PropertyConflictFoundEventArgs args)
		{
			OnEventHappened(PropertyConflictFound, sender, args, false);
		}

		public void OnKBObjectMergeStarted(object sender, KBObjectMergeStartedEventArgs args)
		{
			OnEventHappened(KBObjectMergeStarted, sender, args, true);
		}

		public void OnKBObjectMergeFinished(object sender, KBObjectMergeFinishedEventArgs args)
		{
			OnEventHappened(KBObjectMergeFinished, sender, args, true);
		}

		public void OnAvoidedMerge(object sender, KBObjectEventArgs args)
		{
			OnEventHappened(MergeAvoided, sender, args, true);
		}

		protected void OnEventHappened<TEventArgs>(EventHandler<TEventArgs> handler, object sender, TEventArgs args, bool progressEvent)
			where TEventArgs : EventArgs
		{
			if (handler != null)
			{
				handler(sender, args);
			}

			System.ComponentModel.CancelEventArgs cancelArgs = args as System.ComponentModel.CancelEventArgs;
			// Conflicted is true when a conflict notification has no subscriber, or when the args
			// are CancelEventArgs and a handler set Cancel. For example, a property conflict with
			// no PropertyConflictFound handler sets it true. A later merge-started call whose args
			// are not a cancelled CancelEventArgs resets it to false.
			this.Conflicted = (!progressEvent && handler == null) ||
							  (cancelArgs != null && cancelArgs.Cancel);
		}
	}
}
