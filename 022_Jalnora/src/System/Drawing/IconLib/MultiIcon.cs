using System.Collections.Generic;

namespace System.Drawing.IconLib
{
    /// <summary>
    /// A set of icons, as an icon library holds them.
    /// </summary>
    [Author("Doe, Jane")]
    public class MultiIcon : List<SingleIcon>
    {
        /// <summary>
        /// A new, empty icon of that name, added to the set.
        /// </summary>
        public SingleIcon Add(string iconName)
        {
            SingleIcon icon = new SingleIcon(iconName);
            Add(icon);
            return icon;
        }
    }
}
