using System;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Udm.Framework;
using Jalnora.Common.Services.TeamDev;

namespace Jalnora.Architecture.Common.Services.TeamDev
{
	/// <summary>
    /// Defines the bring changes model.
    /// </summary>
    public interface ITeamDevClientBringChanges
    {
		/// <summary>
		/// Gets the list of items 
		/// </summary>
        IEnumerable<TeamDevMergeItem> Items { get; }

		/// <summary>
		/// Gets the list of revisions to bring changes
		/// </summary>
		List<IKBVersionRevision> Revisions { get; }

		/// <summary>
		/// Gets the from-version 
		/// </summary>
		IKBVersion FromVersion { get; }

		/// <summary>
		/// Marks if this operation will revert changes or it will apply the version.
		/// </summary>
		bool RevertChanges { get; set; }

		/// <summary>
		///  Marks if the observer was conflicted.
		/// </summary>
		bool ObserverConflicted { get; set; }

		/// <summary>
		/// Get the minimun change date
		/// </summary>
		DateTime FromDate { get; }

		/// <summary>
		/// Get the maximum change date
		/// </summary>
		DateTime ToDate { get; }

		/// <summary>
		/// Earliest revision id of FromDate Revisions
		/// </summary>
		string FromRevisionId { get; }

		/// <summary>
		/// Last revision id of ToDate revisions
		/// </summary>
		string ToRevisionId { get; }

        /// <summary>
		/// Gets the clone objects in the client (in the version the last merge left it).
        /// </summary>
        /// <param name="itemGuid">The item Guid <seealso cref="TeamDevMergeItem"/></param>
        /// <returns>The clone in the client (in the client KB).</returns>
        IExportItem GetClonedItem(Guid itemGuid);

        /// <summary>
		/// Gets the clone objects in the client (in the version before the last merge, it was left) that can 
        /// be retrieved from the version KB.
        /// </summary>
        /// <param name="itemGuid">The item Guid <seealso cref="TeamDevMergeItem"/></param>
        /// <returns>The clone in the client (in the client KB).</returns>
        IExportItem GetPreviousClonedItem(Guid itemGuid);

        /// <summary>
        /// The merge task completed event.
        /// </summary>
        event EventHandler<BringChangesTaskEventArgs> MergeCompleted;

        /// <summary>
        /// Perform a merge based on the list of items.
        /// </summary>
        /// <param name="items">The enumeration of items performing the merge</param>
        /// <param name="observer">If set its methods will be executed in different parts 
		/// of the merge process. For example: OnEntityUpdated when a client KB object gets updated</param>
        /// <returns>Returns a value telling if the merge was 
        /// performed correctly (true) or cancelled (false)</returns>
		bool Merge(IEnumerable<TeamDevMergeItem> items, IBringChangesObserver observer);

		/// <summary>
		/// Mark an object as conflicted.
		/// </summary>
		/// <param name="obj">The object conflicted.</param>
		void MarkObjectkAsConflicted(KBObject obj);
	}
}
