/*
 * Replaces the diagram's own right-click menu: it resolves the document element under the mouse
 * through the base tool's hit test, then shows a menu registered with the host UI services rather
 * than one built by the diagram library.
 */
using System.Windows.Forms;
using Nevron.UI.WinForm.Controls;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Architecture.Common.Descriptors;
using Nevron.Dom;
using Nevron.Diagram;
using Nevron.Diagram.WinForm;
using Nevron.Diagram.Rendering;
using Nevron.GraphicsCore;
using Nevron.Utility;

namespace Jalnora.Packages.Diagram.Tools
{
    class ContextMenuTool : NContextMenuTool
    {
        protected override void ShowContextMenu()
        {
            //Get the target element. This will be the DocumentContent or 
            //style edited element(e.g. NLabel) or Shape that the user clicked on 
            INElement interactiveElement =(INElement)(object) base.View.LastActiveDocumentContentHit(base.Controller.MouseInfo.DevicePoint, -1, base.ContextMenuEditableFilter);
            interactiveElement = this.DetermineContextMenuElement(interactiveElement);

            // The menu is found by the package type's GUID plus the name "CommonContextMenu", and
            // is placed at the screen cursor position, not the diagram's device point.
            Jalnora.Architecture.UI.Framework.Services.UIServices.Menu.ShowContextMenu(typeof(Packages.Diagram.DiagramPackage).GUID, "CommonContextMenu", Control.MousePosition);
        }
    }
}
