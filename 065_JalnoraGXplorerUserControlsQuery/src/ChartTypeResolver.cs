/*
 * Controls the visibility and the default of a chart-type property. In UserMode "1", visibility
 * requires a non-external query whose Type is chart or default, compared case-insensitively. The
 * default inspects the referenced query. A single axis element over a date or datetime attribute
 * yields "Timeline"; otherwise the query's default output format is mapped to a chart name. With
 * no object reference, or with an object that is not a query, the default is "Column".
 */
using System;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using Jalnora.Architecture.Common.Objects;
using Jalnora.GXplorer.Common.Objects;
using Jalnora.GXplorer.Common.Parts;
using CaldaTro.Common;

namespace Jalnora.GXplorer.UserControls.QueryViewer.PropertiesResolvers
{
    internal class ChartTypeResolver : ResolverBase, IVisibleResolver, IDefaultResolver
    {
        public bool IsVisible(IPropertyBag properties)
        {
            if (CompareFromContext(properties, "UserMode", "1") == 0)
            {
                // showProperty starts true, so the returned value equals the Type test alone.
                bool showProperty = true;
                // external query return.
                bool isexternalquery = properties.GetPropertyValue<bool>("IsExternalQuery");
                if (isexternalquery)
                {
                    return false;
                }

                string type = properties.GetPropertyValue<string>("Type");

                // Lowercasing means "Chart", "CHART" and "Default" all pass.
                showProperty = showProperty && (type.ToString().ToLower() == "chart" || type.ToString().ToLower() == "default");

                return showProperty;
            }
            return true;
        }

        public string[] GetDependencies()
        {
            return new string[] { "Object", "Type", "IsExternalQuery" };
        }

        public bool GetDefaultValue(IPropertyBag properties, out object value)
        {
            // Model is read from the bag to resolve the reference into a concrete object.
            KBObjectReference objRef = properties.GetPropertyValue<KBObjectReference>("Object");
            if (objRef != null)
            {
                KBObject obj = objRef.GetKBObject(properties.GetPropertyValue("Model") as KBModel);
                if (obj is QueryObject)
                {
                    QueryObject query = obj as QueryObject;
                    bool isTimeline = false;
                    int axes = 0;
                    // Only elements whose QueryElementAxisType is "Column" or "Row" count as axes.
                    // The (string) cast requires that property value to be a string or null.
                    foreach (QueryElement qe in query.QueryStructurePart.Elements)
                    {
                        Property p = qe.GetProperty("QueryElementAxisType");
                        if ((((string)p.Value) == "Column") || (((string)p.Value) == "Row"))
                        {
                            axes++;
                            // A second axis element ends the scan with isTimeline false, whatever
                            // the first element was. Example: a DATE row plus any column gives no
                            // timeline.
                            if (axes > 1)
                            {
                                isTimeline = false;
                                break;
                            }
                            
                            // Expressions and elements without an attribute never turn the
                            // timeline on.
                            if (!qe.IsExpression && qe.Attribute != null)
                            {
                                if (qe.Attribute.Type == eDBType.DATE || qe.Attribute.Type == eDBType.DATETIME)
                                {
                                    // axes is always 1 here, because the branch above breaks at 2,
                                    // so this sets isTimeline to true.
                                    isTimeline = axes == 1;
                                }
                            }
                        }
                    }
                    if (isTimeline)
                    {
                        value = "Timeline";
                    }
                    else
                    {
                        // Bar outputs default to "Column"; line outputs default to "Line".
                        switch (query.QueryStructurePart.DefaultOutputFormat.OutputTypeResolved)
                        {
                            case Jalnora.GXplorer.Common.Parts.OutputType.OutputTypeChartBar:
                                value = "Column";
                                break;
                            case Jalnora.GXplorer.Common.Parts.OutputType.OutputTypeChartLine:
                                value = "Line";
                                break;
                            default:
                                // Any other output type loses its "OutputTypeChart" prefix, and an
                                // enum name without that prefix is returned unchanged.
                                value = query.QueryStructurePart.DefaultOutputFormat.OutputTypeResolved.ToString().Replace("OutputTypeChart", "");
                                break;
                        }
                    }
                }
                else
                {
                    //ODP
                    value = "Column";

                }
            }
            else
            {
                value = "Column";
                
            }
            // Always reports a default, so value is assigned on every path above.
            return true;
        }
    }
}
