/*
 * Holds the exported objects of two files in a folder, before.xml and after.xml, read once in the
 * constructor into dictionaries keyed by object guid. Items lists one side, chosen by
 * RevertChanges at the time it is read. Merge imports the chosen objects from the matching file
 * into the model, then raises MergeCompleted. The date and revision id properties summarize the
 * Revisions list given to the constructor.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Jalnora.Architecture.BL.Framework.Services;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Services.TeamDev;
using Jalnora.Common;

namespace Jalnora.Packages.NormeTra.Services
{
	/// <summary>
	/// The changes of server revisions that TeamDevClientService.GetRevisionChanges received (the server's
	/// before.xml, the objects before the first revision, and after.xml, after the last): merging them brings the
	/// objects of after.xml into the model, reverting brings those of before.xml.
	/// </summary>
	internal class TeamDevClientBringChanges : ITeamDevClientBringChanges
	{
		private readonly KBModel m_Model;
		/// <summary>
		/// Both sides are loaded whatever RevertChanges is, so changing that flag later switches
		/// Items and Merge without reading again.
		/// </summary>
		private readonly Dictionary<Guid, IExportItem> m_Before = new Dictionary<Guid, IExportItem>();
		private readonly Dictionary<Guid, IExportItem> m_After = new Dictionary<Guid, IExportItem>();
		private readonly string m_Folder;

		public TeamDevClientBringChanges(KBModel model, IKBVersion version, List<IKBVersionRevision> revisions, bool revert, string folder)
		{
			m_Model = model;
			m_Folder = folder;
			FromVersion = version;
			Revisions = revisions;
			RevertChanges = revert;
			Read("before.xml", m_Before);
			Read("after.xml", m_After);
		}

		private void Read(string name, Dictionary<Guid, IExportItem> items)
		{
			string file = Path.Combine(m_Folder, name);
			// A missing or zero-length file leaves the dictionary empty; an item guid read twice
			// keeps the last item.
			if (!File.Exists(file) || new FileInfo(file).Length == 0)
				return;
			IList<IExportItem> read;
			IList<ExportAction> actions;
			IList<Jalnora.Architecture.Common.Services.KMW.IdentityMapItem> identityMap;
			BLServices.KnowledgeManager.ExploreExport(file, m_Model, ExploreExportOptions.Default, out read, out actions, out identityMap);
			foreach (IExportItem item in read)
				items[item.Guid] = item;
		}

		public event EventHandler<BringChangesTaskEventArgs> MergeCompleted;

		public List<IKBVersionRevision> Revisions { get; private set; }

		public IKBVersion FromVersion { get; private set; }

		public bool RevertChanges { get; set; }

		public bool ObserverConflicted { get; set; }

		public DateTime FromDate
		{
			// Earliest and latest commit dates of the revisions; the two properties after these
			// give the smallest and largest revision ids as text.
			get { return Revisions.Min(revision => revision.CommitDate); }
		}

		public DateTime ToDate
		{
			get { return Revisions.Max(revision => revision.CommitDate); }
		}

		public string FromRevisionId
		{
			get { return Revisions.Min(revision => revision.RevisionId).ToString(); }
		}

		public string ToRevisionId
		{
			get { return Revisions.Max(revision => revision.RevisionId).ToString(); }
		}

		/// <summary>
		/// The objects the revisions changed, as they are to be brought (after the revisions, or before them when
		/// reverting).
		/// </summary>
		public IEnumerable<TeamDevMergeItem> Items
		{
			get
			{
				// Builds a new list on every read; a missing LastUpdate becomes DateTime.MinValue.
				return (RevertChanges ? m_Before : m_After).Values.Select(item => new TeamDevMergeItem(item.Guid, item.Type, item.ObjectName, item.ObjectDescription,
					item.ExportItemMode, item.LastUpdate ?? DateTime.MinValue)).ToList();
			}
		}

		public IExportItem GetClonedItem(Guid itemGuid)
		{
			IExportItem item;
			// Reads after.xml's item whatever RevertChanges says; GetPreviousClonedItem does the
			// same for before.xml. Both return null for an unknown guid.
			return m_After.TryGetValue(itemGuid, out item) ? item : null;
		}

		public IExportItem GetPreviousClonedItem(Guid itemGuid)
		{
			IExportItem item;
			return m_Before.TryGetValue(itemGuid, out item) ? item : null;
		}

		/// <summary>
		/// Imports the items' objects (of after.xml, or of before.xml when reverting) into the model.
		/// </summary>
		public bool Merge(IEnumerable<TeamDevMergeItem> items, IBringChangesObserver observer)
		{
			HashSet<Guid> selected = new HashSet<Guid>(items.Select(item => item.ObjectGuid));
			string file = Path.Combine(m_Folder, RevertChanges ? "before.xml" : "after.xml");
			bool ok = true;
			// With nothing selected or no file, nothing is imported and ok stays true;
			// MergeCompleted is still raised below.
			if (selected.Count > 0 && File.Exists(file))
			{
				IList<IExportItem> read;
				IList<ExportAction> actions;
				IList<Jalnora.Architecture.Common.Services.KMW.IdentityMapItem> identityMap;
				// The file is explored again to get the action list and identity map that Import
				// takes alongside the items; only the items whose guid was selected are passed on.
				BLServices.KnowledgeManager.ExploreExport(file, m_Model, ExploreExportOptions.Default, out read, out actions, out identityMap);
				IKnowledgeManagerImport import = BLServices.KnowledgeManager.PrepareImport(file, m_Model, ImportOptions.NoBackup);
				ok = import.Import(read.Where(item => selected.Contains(item.Guid)).ToList(), actions, identityMap);
			}
			if (MergeCompleted != null)
				MergeCompleted(this, new BringChangesTaskEventArgs(this));
			return ok;
		}

		public void MarkObjectkAsConflicted(KBObject obj)
		{
			// Only the flag is set; the object itself is not recorded.
			ObserverConflicted = true;
		}
	}
}
