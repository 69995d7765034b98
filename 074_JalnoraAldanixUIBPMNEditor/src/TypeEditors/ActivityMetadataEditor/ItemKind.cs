using Jalnora.Common.Controls.Editors;

namespace Jalnora.Aldanix.UI.BPMNEditor.TypeEditors.ActivityMetadataEditor
{
	/// <summary>
	/// The kinds of rows of the activity metadata editor: the root that groups them and a metadata
	/// item (a name and its value).
	/// </summary>
	internal static class ItemKind
	{
		public static readonly StructItemKind Root = new StructItemKind("Root", "Root");
		public static readonly StructItemKind MetadataItem = new StructItemKind("MetadataItem", "Metadata item");
	}
}
