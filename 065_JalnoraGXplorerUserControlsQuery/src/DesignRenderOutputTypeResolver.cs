/*
 * Always hides its property and computes a default output name from Type, the referenced query and
 * ChartType. A Type of "Default" or blank falls back to the query's default output format name, or
 * to "PivotTable" when no query is referenced. "PivotTable" and "Table" pass through unchanged,
 * and any other Type defers to the ChartType property.
 */
using System;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using Jalnora.Architecture.Common.Objects;
using Jalnora.GXplorer.Common.Objects;
using Jalnora.GXplorer.Common.Parts;

namespace Jalnora.GXplorer.UserControls.QueryViewer.PropertiesResolvers
{
    internal class DesignRenderOutputTypeResolver : ResolverBase, IVisibleResolver, IDefaultResolver
    {
        public bool IsVisible(IPropertyBag properties)
        {
            return false;
        }

        public string[] GetDependencies()
        {
            return new string[] { "Object", "Type", "ChartType", "IsExternalQuery" };
        }

        public bool GetDefaultValue(IPropertyBag properties, out object value)
        {
            KBObjectReference objRef = properties.GetPropertyValue<KBObjectReference>("Object");
            string type = properties.GetPropertyValue<string>("Type");
            // "Default" is compared exactly, so a lowercase "default" skips this branch and,
            // matching neither table name, takes the ChartType value.
            if ((type == "Default") || type.Trim() == "")
            {
                // Asign default value
                value = "PivotTable";
                // The value stays "PivotTable" when the reference is null or resolves to something
                // other than a query.
                if (objRef != null)
                {
                    KBObject obj = objRef.GetKBObject(properties.GetPropertyValue("Model") as KBModel);
                    if (obj is QueryObject)
                    {
                        QueryObject query = obj as QueryObject;
                        string tempOut = ((query.QueryStructurePart.DefaultOutputFormat.OutputTypeResolved)).ToString();
                        // Chart outputs lose the whole "OutputTypeChart" prefix, so
                        // OutputTypeChartBar gives "Bar". Other outputs lose only "OutputType".
                        // Unlike ChartTypeResolver, Bar is not mapped to "Column" here.
                        if (tempOut.Contains("OutputTypeChart"))
                        {
                            value = ((query.QueryStructurePart.DefaultOutputFormat.OutputTypeResolved)).ToString().Replace("OutputTypeChart", "").Trim();
                        }
                        else if (tempOut.Contains("OutputType"))
                        {
                            value = ((query.QueryStructurePart.DefaultOutputFormat.OutputTypeResolved)).ToString().Replace("OutputType", "").Trim();
                        }
                        else
                        {
                            value = ((query.QueryStructurePart.DefaultOutputFormat.OutputTypeResolved)).ToString();
                        }
                    }
                }
                return true;
            }
            // These names are case-sensitive, so "table" falls through to ChartType.
            if (type == "PivotTable" || type == "Table")
            {
                value = type;
                return true;
            }

            // Any other Type takes the current ChartType value, which is why ChartType appears
            // among the dependencies.
            string chrtType = properties.GetPropertyValue<string>("ChartType");
            value = chrtType;

            return true;
        }
    }
}
