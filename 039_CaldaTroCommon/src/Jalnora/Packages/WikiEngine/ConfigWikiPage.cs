/*
 * Gives a property type an in-place look in the property grid and attaches a modal editor to it.
 * The editor's EditValue hands back the incoming value untouched, so using the editor never
 * changes the stored value.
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
    [Editor(typeof(ConfigWikiPageEditor), typeof(UITypeEditor))]
    public class ConfigWikiPage
    {
    }

    public class ConfigWikiPageEditor : UITypeEditor
    {
        #region Overrides
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            return value;
        }

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }
        #endregion
    }
}
