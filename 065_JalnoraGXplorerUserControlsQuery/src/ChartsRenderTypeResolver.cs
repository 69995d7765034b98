/*
 * Shows its property in UserMode "1" only for chart or default types. Its default comes from the
 * knowledge base's design-model setting PreferredRendererForQueryViewerCharts, reduced to one of
 * two values.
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
    internal class ChartsRenderTypeResolver : ResolverBase, IVisibleResolver, IDefaultResolver
    {
        public bool IsVisible(IPropertyBag properties)
        {
            if (CompareFromContext(properties, "UserMode", "1") == 0)
            {
                string type = properties.GetPropertyValue<string>("Type");

                // Compared lowercased, so "Chart" and "DEFAULT" also make it visible.
                return type.ToString().ToLower() == "chart" || type.ToString().ToLower() == "default";
            }
            return true;
        }

        public string[] GetDependencies()
        {
            return new string[] { "Object", "Type" };
        }

        public bool GetDefaultValue(IPropertyBag properties, out object value)
        {
            // The renderer preference is read from the design model of the KB that owns the
            // current model, not from the current model itself.
            KBModel model = ResolverHelper.GetModel(properties);
            KBModel designModel = model.KB.DesignModel;
            value = designModel.GetProperty("PreferredRendererForQueryViewerCharts").Value;
            // The value is trimmed and lowercased, so " AdobeFlashPlayer " also maps to "flash".
            // Every other setting, including unknown ones, becomes "htmlandjs".
            if (value.ToString().ToLower().Trim() == "adobeflashplayer")
                value = "flash";
            else
                value = "htmlandjs";
            return true;
        }

    }
}
