/*
 * Records whether a merge met any part, source or property conflict, cancelling that conflict's
 * event, while the start, finish and avoided-merge callbacks do nothing.
 */
using System.ComponentModel;
using Jalnora.Architecture.Common.Events.Merge;
using Jalnora.Architecture.Common.Services;

namespace Jalnora.Packages.Comparer.BL.Services
{
	internal class MergeObserver : IMergeObserver
	{
		public void OnPartConflictFound(object sender, PartConflictFoundEventArgs args)
		{
			// The chained assignment sets the event's Cancel flag and Conflicted to true together.
			Conflicted = ((CancelEventArgs)args).Cancel = true;
		}

		public void OnSourceConflictFound(object sender, SourceConflictFoundEventArgs args)
		{
			Conflicted = ((CancelEventArgs)args).Cancel = true;
		}

		public void OnPropertyConflictFound(object sender, PropertyConflictFoundEventArgs args)
		{
			Conflicted = ((CancelEventArgs)args).Cancel = true;
		}

		public void OnKBObjectMergeStarted(object sender, KBObjectMergeStartedEventArgs args)
		{
		}

		public void OnKBObjectMergeFinished(object sender, KBObjectMergeFinishedEventArgs args)
		{
		}

		public void OnAvoidedMerge(object sender, Jalnora.Architecture.Common.Events.KBObjectEventArgs args)
		{
		}

		/// <summary>
		/// Canceled mirrors Conflicted, so it stays true from the first conflict until Conflicted
		/// is set false.
		/// </summary>
		public bool Canceled { get { return Conflicted; } }


		public bool Conflicted { get; set; }
	}
}
