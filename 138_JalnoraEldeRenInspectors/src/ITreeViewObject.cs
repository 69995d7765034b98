/*
 * Declares a member-kind enum and an interface for objects that can supply a TreeView node.
 */
using System.Windows.Forms;

namespace Jalnora.EldeRen.Inspectors
{
    public enum FieldType
    {
        Field,
        Property
    }

    public interface ITreeViewObject
    {
        System.Windows.Forms.TreeNode GetTreeNode();
    }
}
