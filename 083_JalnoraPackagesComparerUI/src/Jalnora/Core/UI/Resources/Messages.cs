namespace Jalnora.Core.UI.Resources
{
	/// <summary>
	/// The IDE's texts that the comparer shows (revisions, the merge's columns and question).
	/// </summary>
	public static class Messages
	{
		public static string Name { get { return "Name"; } }

		public static string Type { get { return "Type"; } }

		public static string FormatConfirmSaveBeforeOverwriteCurrentRevision(object name)
		{
			return string.Format("{0} has unsaved changes. Save them before its current revision is overwritten?", name);
		}

		public static string FormatInMemoryObject(object title)
		{
			return string.Format("{0} (not saved)", title);
		}

		public static string FormatRevision(object name, object versionId)
		{
			return string.Format("{0} (revision {1})", name, versionId);
		}
	}
}
