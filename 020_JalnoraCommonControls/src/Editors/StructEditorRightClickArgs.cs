/*
 * Carries the details of a right click on a struct editor to its handlers: two points (Location
 * and ScreenLocation), the item and cell under the click, and the items selected at that moment.
 * Everything is set once in the constructor, and the private setters keep handlers from changing
 * it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Jalnora.Common.Controls.Editors
{
    /// <summary>A right click (or the menu key) on a <see cref="StructEditor"/>: where, and on what.</summary>
    public class StructEditorRightClickArgs : EventArgs
    {
        public StructEditorRightClickArgs(Point location, Point screenLocation, StructItem item, StructCell cell, List<StructItem> selectedItems)
        {
            Location = location;
            ScreenLocation = screenLocation;
            Item = item;
            Cell = cell;
            SelectedItems = selectedItems;
        }

        public Point Location { get; private set; }
        public Point ScreenLocation { get; private set; }
        public StructItem Item { get; private set; }
        public StructCell Cell { get; private set; }
        public List<StructItem> SelectedItems { get; private set; }
    }
}
