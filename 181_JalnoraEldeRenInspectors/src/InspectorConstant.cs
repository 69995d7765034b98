/*
 * Declares the field-or-property choice and the contract for objects that supply a Windows Forms
 * tree node.
 */
using System.Windows.Forms;

namespace Jalnora.EldeRen.Inspectors
{
    public enum FieldType
    {
        Field,
        Property
    }

    #region Interfaces item
    public interface ITreeViewObject
    {
        TreeNode GetTreeNode();
    }
    #endregion Interfaces item
}
