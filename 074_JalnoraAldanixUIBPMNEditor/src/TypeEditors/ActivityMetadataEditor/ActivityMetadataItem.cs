/*
 * Represents one row of the metadata structure editor: it is a StructItem of kind MetadataItem,
 * and it builds an ActivityMetadataCell for each column.
 */
using Jalnora.Common.Controls.Editors;

namespace Jalnora.Aldanix.UI.BPMNEditor.TypeEditors.ActivityMetadataEditor
{
	internal class ActivityMetadataItem : StructItem
	{
		#region Constructors
		public ActivityMetadataItem(ActivityMetadataControl editor) : this(editor, null) {}

		public ActivityMetadataItem(ActivityMetadataControl editor, ActivityMetadataItemData data) : base(editor, ItemKind.MetadataItem, data) {}

		#endregion Constructors

		protected override StructCell CreateCell(StructColumn column)
		{
			return new ActivityMetadataCell(this, column);
		}

		public ActivityMetadataItemData ActivityMetadataItemData
		{
			// Null when Data is not an ActivityMetadataItemData, including when the item was built
			// without data.
			get { return Data as ActivityMetadataItemData; }
		}
	}
}
