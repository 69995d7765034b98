namespace Jalnora.Common.Controls.Editors
{
    /// <summary>What a <see cref="StructEditor"/> allows; an editor sets them in DefineSettings.</summary>
    public class StructEditorSettings
    {
        public StructEditorSettings()
        {
            SupportUndoRedo = true;
            SupportIndent = false;
            SupportReorder = true;
            SupportDrag = true;
            InsertAfterLastColumn = true;
        }

        /// <summary>A click opens the cell editor at once.</summary>
        public bool ImmediateEdit { get; set; }
        /// <summary>Column widths and places are kept between sessions.</summary>
        public bool PreserveColumnSettings { get; set; }
        /// <summary>Tab past the last column while editing inserts a new item.</summary>
        public bool InsertAfterLastColumn { get; set; }
        public bool SupportUndoRedo { get; set; }
        public bool SupportIndent { get; set; }
        public bool SupportReorder { get; set; }
        public bool SupportDrag { get; set; }
        /// <summary>Entering an empty editor starts inserting its first item.</summary>
        public bool EditOnEnter { get; set; }
    }
}
