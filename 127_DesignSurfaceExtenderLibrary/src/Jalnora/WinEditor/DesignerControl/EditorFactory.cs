/*
 * Builds designer host controls for form classes. CreateEditor looks up the form's canvas, picks
 * an item factory by form type, and wraps both in a FormLoader. It loads that into a new
 * HostSurface and then sets grid and snap options per form type.
 */
using System;
using Jalnora.Architecture.UI.Framework.Editors;
using CaldaTro.Common.Parts.Form;
using CaldaTro.Common.Parts.Form.DOM;
using Jalnora.WinEditor.Controls;
using Jalnora.WinEditor.DesignerControl.Factories;
using Jalnora.WinEditor.DesignerControl.Loaders;

namespace Jalnora.WinEditor.DesignerControl
{
	public class EditorFactory
	{
		public static IItemFactory GetFactory(BaseEditor editor, FormType formType) {
            switch (formType) {
                case FormType.HtmlForm:
                    return new WinFormItemFactory(editor);
                case FormType.TxtForm:
                    return new TextItemFactory(editor);
                case FormType.MobileForm:
                    return new MobileItemFactory(editor);
                // Any form type other than TxtForm or MobileForm gets the WinForm factory, the
                // same one HtmlForm uses.
                default:
                    return new WinFormItemFactory(editor);
            }
		}

        public static HostControl CreateEditor(BaseEditor editor, FormDocument document, FormClass formClass)
        {
            var definition = document.GetDefinition(formClass.Id);
            CanvasElement element = definition.Canvas;
            HostControl host = CreateEditor(new FormLoader(element, GetFactory(editor, formClass.Type)), formClass.Type);
            // Text forms show a grid of FormClass.TextGridSize and snap to it with snap lines off.
            // All other forms use snap lines and have no grid.
            if (formClass.Type == FormType.TxtForm) {
                host.Services.Options.GridSize = FormClass.TextGridSize;
                host.Services.Options.ShowGrid = true;
                host.Services.Options.UseSnapLines = false;
                host.Services.Options.SnapToGrid = true;
            } else {
                host.Services.Options.UseSnapLines = true;
                host.Services.Options.ShowGrid = false;
                host.Services.Options.SnapToGrid = false;
            }
            return host;
        }

        private static HostControl CreateEditor(System.ComponentModel.Design.Serialization.DesignerLoader loader, FormType formType)
        {
            HostSurface hostSurface = new HostSurface();
            // Loading begins before the HostControl is built, so the host receives a surface whose
            // load has already started.
            hostSurface.BeginLoad(loader);
            return new HostControl(hostSurface, formType);
        }        
	}
}
