namespace Jalnora.Common.Controls.Editors
{
    /// <summary>An item about to be put at a position; a listener may cancel or move it elsewhere.</summary>
    public class StructItemCancelableEventArgs : StructItemEventArgs
    {
        public StructItemCancelableEventArgs(StructItem item, StructPosition position)
            : base(item)
        {
            Position = position;
        }

        public StructPosition Position { get; set; }
        public bool Cancel { get; set; }
    }
}
