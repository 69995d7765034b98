using DevExpress.XtraTreeList;

namespace Jalnora.Common.Controls.Editors.CustomTree
{
    /// <summary>The tree list a <see cref="StructEditor"/> shows its items in.</summary>
    public class CustomTreeList : TreeList
    {
        /// <summary>The struct editor that holds the tree.</summary>
        public StructEditor Editor
        {
            get
            {
                for (System.Windows.Forms.Control parent = Parent; parent != null; parent = parent.Parent)
                {
                    if (parent is StructEditor)
                        return (StructEditor)parent;
                }
                return null;
            }
        }
    }
}
