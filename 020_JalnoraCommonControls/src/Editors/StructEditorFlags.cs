namespace Jalnora.Common.Controls.Editors
{
    /// <summary>The state a <see cref="StructEditor"/> is in, read by its event handlers.</summary>
    public class StructEditorFlags
    {
        private readonly StructEditor m_Editor;

        public StructEditorFlags(StructEditor editor)
        {
            m_Editor = editor;
        }

        public StructEditor Editor { get { return m_Editor; } }

        public bool Initializing { get; set; }
        public bool Finalizing { get; set; }
        public bool Clearing { get; set; }
        public bool Loading { get; set; }
        public bool CalculatingTooltip { get; set; }
        /// <summary>A SelectionChanged is owed once the updates end.</summary>
        public bool PendingSelectionChanged { get; set; }
        /// <summary>Cancelling the editor still posts the cell, because its value would remove the item.</summary>
        public bool PostItemOnCancel { get; set; }
        /// <summary>The item just inserted whose first cell is being edited.</summary>
        public StructItem EditingInsertedItem { get; set; }
        /// <summary>The inserted item being removed because its required cell was left empty.</summary>
        public StructItem KillingInsertedItem { get; set; }
        /// <summary>The item whose tree node is being written.</summary>
        public StructItem UpdatingItem { get; set; }
        public StructCell PostingItemCell { get; set; }
        /// <summary>The cell last posted; null when the last post failed.</summary>
        public StructCell PostedItemCell { get; set; }
    }
}
