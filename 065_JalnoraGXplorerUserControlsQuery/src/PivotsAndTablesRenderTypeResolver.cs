/*
 * In UserMode "1", shows its property for any Type other than "chart". Its default comes from the
 * KB design-model setting PreferredRendererForQueryViewerPivotsAndTables, reduced to "flash" or
 * "htmlandjs".
 */
using System;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common;
using CaldaTro.Common.Layout;
using Jalnora.GXplorer.Common.Objects;
using Jalnora.GXplorer.Common.Parts;
using System.Resources;
using Jalnora.Common.Helpers;
using Jalnora.Common;


namespace Jalnora.GXplorer.UserControls.QueryViewer.PropertiesResolvers
{
    internal class PivotsAndTablesRenderTypeResolver : ResolverBase, IVisibleResolver, IDefaultResolver
    {
        public bool IsVisible(IPropertyBag properties)
        {
            if (CompareFromContext(properties, "UserMode", "1") == 0)
            {
                string type = properties.GetPropertyValue<string>("Type");
                // Lowercased, so "Chart" also hides it, while "Default" or "Table" show it.
                return type.ToString().ToLower() != "chart";
            }
            return true;
        }
        public string[] GetDependencies()
        {
            return new string[] { "Object", "Type" };
        }

        public bool GetDefaultValue(IPropertyBag properties, out object value)
        {
            KBModel model = ResolverHelper.GetModel(properties);
            // The preference is read from the design model of the KB that owns the current model.
            KBModel designModel = model.KB.DesignModel;
            value = designModel.GetProperty("PreferredRendererForQueryViewerPivotsAndTables").Value;
            // Trimmed and lowercased, so "AdobeFlashPlayer" becomes "flash". Any other setting,
            // known or not, becomes "htmlandjs".
            if (value.ToString().ToLower().Trim() == "adobeflashplayer")
                value = "flash";
            else
                value = "htmlandjs";
            return true;
        }
    }
}
