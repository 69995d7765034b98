/*
 * Supplies the designer action list for the anchor extension, passing the extension to its base
 * and labelling it "Anchors".
 */
using System.ComponentModel.Design;
using System.Windows.Forms.Design;
using Jalnora.WinEditor.DesignerControl.HostControlCs;

namespace DesignSurfaceExtenderLibrary.Extensions
{
    internal class AnchorActionList : ExtensionActionList
    {
        internal AnchorActionList( DesignSurfaceExtension extension )
            : base( extension )
        {
            base.displayTextValue = "Anchors";
        }
    }
}
