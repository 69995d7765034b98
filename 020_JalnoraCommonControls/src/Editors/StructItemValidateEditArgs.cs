namespace Jalnora.Common.Controls.Editors
{
    /// <summary>A value about to be written to a cell; a listener rejects it by clearing Valid and saying why.</summary>
    public class StructItemValidateEditArgs : StructItemCellEventArgs
    {
        public StructItemValidateEditArgs(StructItem item, StructCell cell, object value)
            : base(item, cell, value)
        {
            Valid = true;
            ErrorText = string.Empty;
        }

        public bool Valid { get; set; }
        public string ErrorText { get; set; }
    }
}
