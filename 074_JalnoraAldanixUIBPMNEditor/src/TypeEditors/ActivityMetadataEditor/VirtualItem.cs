using Jalnora.Common.Controls.Editors;

namespace Jalnora.Aldanix.UI.BPMNEditor.TypeEditors.ActivityMetadataEditor
{
	/// <summary>
	/// A row of a structured editor that stands for no data of its own: a root showing a fixed text
	/// that holds the items of one kind (the activity metadata editor's root).
	/// </summary>
	internal class VirtualItem<TEditor> : StructItem where TEditor : StructEditor
	{
		private readonly string m_Text;
		private readonly StructItemKind m_ChildKind;

		public VirtualItem(TEditor editor, string kindId, string text, StructItemKind childKind)
			: base(editor, new StructItemKind(kindId, text), null)
		{
			m_Text = text;
			m_ChildKind = childKind;
		}

		public override string Text { get { return m_Text; } }
		public override bool IsVirtual { get { return true; } }
		public override bool CanEdit() { return false; }
		public override bool CanDelete() { return false; }
		public override bool CanContain(StructItemKind kind) { return kind == m_ChildKind; }
		public override StructItemKind GetDefaultInsertKind() { return m_ChildKind; }
	}
}
