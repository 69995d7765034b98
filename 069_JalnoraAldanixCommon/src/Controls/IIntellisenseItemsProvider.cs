/*
 * Supplies completion entries with icons from an image list, chosen by the text context and the
 * key that triggered them.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Jalnora.Aldanix.Common.Controls
{
    public interface IIntellisenseItemsProvider
    {
        ImageList ImageList { get; }
        IEnumerable<Keys> TriggerKeys { get; }
        bool IsPrintableTrigger(Keys trigger);
        bool IsSeparatorChar(char c);
        IEnumerable<ImageListBoxItem> GetItems(string context, Keys trigger);
    }
}
