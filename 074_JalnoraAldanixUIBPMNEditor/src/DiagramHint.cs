using Northwoods.Go;

namespace Jalnora.Aldanix.UI.BPMNEditor
{
	/// <summary>
	/// The sub-hints of the view document's changes that the process diagram's document acts on: a
	/// text edited in place (an element renamed) and a link joined to a port (the sub-hints that
	/// 070's DiagramViewDocument reads).
	/// </summary>
	internal static class DiagramHint
	{
		public const int ElementNameChanged = GoText.ChangedText;
		public const int LinkAdded = 1709;
	}

	/// <summary>
	/// An embedded subprocess expanded or collapsed (the change its designer records).
	/// </summary>
	internal static class SubProcessHint
	{
		public const int Expanded = EmbeddedSubProcessDesigner.ChangedIsExpanded;
	}

	/// <summary>
	/// A boundary event added to or removed from an activity's events compartment (the group's
	/// child added/removed changes).
	/// </summary>
	internal enum HintCode
	{
		ACTIVITY_BOUNDARY_EVENT_ADDED = GoGroup.ChangedAddedChild,
		ACTIVITY_BOUNDARY_EVENT_DELETED = GoGroup.ChangedRemovedChild
	}
}
