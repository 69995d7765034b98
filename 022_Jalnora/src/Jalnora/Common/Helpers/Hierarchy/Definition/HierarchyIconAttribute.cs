using System;
using System.Drawing;

namespace Jalnora.Common.Helpers.Hierarchy.Definition
{
    /// <summary>
    /// The hierarchy icon attributre.
    /// </summary>
    public class HierarchyIconAttribute : Attribute
    {
        /// <summary>
        /// The icon.
        /// </summary>
        private Icon icon;

        /// <summary>
        ///  Gets the icon.
        /// </summary>
        public Icon Icon
        {
            // The icon can be replaced after construction, and the new value is shared by
            // everything that reads this attribute.
            get { return icon; }
            set { icon = value; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="HierarchyIconAttribute"/> class.
        /// </summary>
        /// <param name="ico">
        /// The ico.
        /// </param>
        public HierarchyIconAttribute(Icon ico)
        {
            icon = ico;
        }
    }
}
