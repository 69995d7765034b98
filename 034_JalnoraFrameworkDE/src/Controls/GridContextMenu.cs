/*
 * Builds a Windows Forms context menu with four items, in this order: use default, show
 * description, collapse all categories and expand all categories. Their texts come from
 * InternalMessages. Each item is exposed through a read-only property, and the menu attaches no
 * click handlers itself, so each item's behavior comes from the code that reads those properties.
 */
using System.Windows.Forms;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Udm.Framework;
using Jalnora.Architecture.Common.Attributes;
using Jalnora.Architecture.UI.Framework.Controls;
using Jalnora.FrameworkDE.Resources;
using System.Drawing.Design;

namespace Jalnora.FrameworkDE.Controls
{
    public class GridContextMenu : ContextMenu
    {
        /// <summary>
        /// Instantiates a new GridContextMenu object.
        /// </summary>
        public GridContextMenu()
        {
            // The order of the Add calls sets each item's position in the menu.
            this.defaultItem = new MenuItem();
            this.defaultItem.Text = InternalMessages.UseDefault;
            this.MenuItems.Add(defaultItem);

            this.descriptionItem = new MenuItem();
            this.descriptionItem.Text = InternalMessages.ShowDescription;
            this.MenuItems.Add(descriptionItem);

            this.collapseAll = new MenuItem();
            this.collapseAll.Text = InternalMessages.Collapseallcategories;
            this.MenuItems.Add(collapseAll);

            this.expandAll = new MenuItem();
            this.expandAll.Text = InternalMessages.Expandallcategories;
            this.MenuItems.Add(expandAll);
        }



        /// <summary>
        /// Returns the instance created in the constructor, so handlers attached to it stay
        /// attached.
        /// </summary>
        public MenuItem DefaultItem
        {
            get { return defaultItem; }
        }

        public MenuItem DescriptionItem
        {
            get { return descriptionItem; }
        }

        public MenuItem CollapseAll
        {
            get { return collapseAll; }
        }

        public MenuItem ExpandAll
        {
            get { return expandAll; }
        }
        private void InitializeComponent()
        {
        }

        /// <summary>
        /// Each field is assigned only in the constructor.
        /// </summary>
        private MenuItem defaultItem;
        private MenuItem descriptionItem;
        private MenuItem collapseAll;
        private MenuItem expandAll;

    }
}
