/*
 * Receives merge notifications through handler-shaped callbacks that take a sender and args. These
 * cover part, source and property conflicts, the start and finish of an object merge, and merges
 * that were avoided. IMergeService text and object merges and IMergePartHelper accept one of these
 * observers.
 */
using Jalnora.Architecture.Common.Events.Merge;
using Jalnora.Architecture.Common.Events;

namespace Jalnora.Architecture.Common.Services
{
	public interface IMergeObserver
	{
		void OnPartConflictFound(object sender, PartConflictFoundEventArgs args);
		void OnSourceConflictFound(object sender, SourceConflictFoundEventArgs args);
		void OnPropertyConflictFound(object sender, PropertyConflictFoundEventArgs args);
		void OnKBObjectMergeStarted(object sender, KBObjectMergeStartedEventArgs args);
		void OnKBObjectMergeFinished(object sender, KBObjectMergeFinishedEventArgs args);
		void OnAvoidedMerge(object sender, KBObjectEventArgs args);

        /// <summary>
        /// Canceled can only be read, while Conflicted can also be set, for example by whoever
        /// reports a conflict.
        /// </summary>
        bool Canceled { get;}
        bool Conflicted { get; set; }
	}
}
