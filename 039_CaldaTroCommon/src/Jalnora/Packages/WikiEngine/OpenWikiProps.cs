/*
 * Gives a property an in-place look with a modal editor. When invoked, the editor opens the tools
 * options page named "Wiki" and then returns the original value, so the property itself is never
 * changed by editing.
 */
using System;
using Jalnora.Common.Properties;
using System.ComponentModel;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using CaldaTro.Common.Objects;
using Jalnora.Architecture.UI.Framework.Services;
using CaldaTro.Common.Wiki;

namespace Jalnora.Packages.WikiEngine
{
    [CustomPropertyFeel(PropertyFeel = CustomPropertyFeelAttribute.Feel.InPlace)]
    [Editor(typeof(OpenWikiPropsEditor), typeof(UITypeEditor))]
    public class OpenWikiProps
    {
    }

    public class OpenWikiPropsEditor : UITypeEditor
    {
        #region Overrides
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            UIServices.ToolsOptions.ShowOptions("Wiki");
            return value;
        }

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
			return UITypeEditorEditStyle.Modal;
        }
        #endregion
    }
}
