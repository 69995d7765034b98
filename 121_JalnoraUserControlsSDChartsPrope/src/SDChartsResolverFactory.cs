/*
 * Maps unprefixed property names of the chart control to resolver objects that decide visibility,
 * validity, defaults and read-only state. Most lookups return null for every name. Only the
 * default, read-only, valid and visible lookups switch on the name, and they build a new resolver
 * on every call. The field resolvers receive the "SD Charts_"-prefixed attribute name, so a field
 * such as "CategoryField" is judged both by the chart type and by the attribute property it pairs
 * with.
 */
using Jalnora.Common.Properties;

namespace Jalnora.UserControls.SDCharts.PropertiesResolvers
{
    public class SDChartsResolverFactory : IResolverFactory
    {
        public SDChartsResolverFactory()
        {
        }

        #region IResolverFactory members

        /// <summary>
        /// Returns null for every name, like the other lookups without a switch.
        /// </summary>
        public Jalnora.Common.Properties.IApplyResolver GetApplyResolver(string propName)
        {
            return null;
        }

        public Jalnora.Common.Properties.IContextResolver GetContextResolver()
        {
            return null;
        }

        public Jalnora.Common.Properties.IApplyResolver GetCustomApplyResolver(string propName)
        {
            return null;
        }

        public Jalnora.Common.Properties.IDefaultResolver GetCustomDefaultResolver(string propName)
        {
            return null;
        }

        public Jalnora.Common.Properties.IReadOnlyResolver GetCustomReadOnlyResolver(string propName)
        {
            return null;
        }

        public Jalnora.Common.Properties.IValidResolver GetCustomValidResolver(string propName)
        {
            return null;
        }

        public Jalnora.Common.Properties.IValuesResolver GetCustomValuesResolver(string propName)
        {
            return null;
        }

        public Jalnora.Common.Properties.IVisibleResolver GetCustomVisibleResolver(string propName)
        {
            return null;
        }

        public Jalnora.Common.Properties.IDefaultResolver GetDefaultResolver(string propName)
        {
            // Category and value attributes get a resolver built with false; comments, time and
            // series attributes get one built with true; any other name yields null.
            switch (propName)
            {
                case "CategoryAttribute":
                case "ValueAttribute":
                    return new CaldaTro.Common.Resolvers.GenericAttributeOfGridResolver(false);
                case "CommentsAttribute":
                    return new CaldaTro.Common.Resolvers.GenericAttributeOfGridResolver(true);
                case "TimeAttribute":
                case "SeriesAttributeCollection":
                    return new CaldaTro.Common.Resolvers.GenericAttributeOfGridResolver(true);
            }

            return null;
        }

        public Jalnora.Common.Properties.IAfterSetValueHandler GetOnAfterSetValueHandler(string propName)
        {
            return null;
        }

        public Jalnora.Common.Properties.IReadOnlyResolver GetReadOnlyResolver(string propName)
        {
            // Mirrors the mapping in GetDefaultResolver case for case.
            switch (propName)
            {
                case "CategoryAttribute":
                case "ValueAttribute":
                    return new CaldaTro.Common.Resolvers.GenericAttributeOfGridResolver(false);
                case "CommentsAttribute":
                    return new CaldaTro.Common.Resolvers.GenericAttributeOfGridResolver(true);
                case "TimeAttribute":
                case "SeriesAttributeCollection":
                    return new CaldaTro.Common.Resolvers.GenericAttributeOfGridResolver(true);
            }

            return null;
        }

        public Jalnora.Common.Properties.IResourceManagerResolver GetResourceManagerResolver(string propName)
        {
            return null;
        }

        public Jalnora.Common.Properties.IValidResolver GetValidResolver(string propName)
        {
            // Every attribute name gets a resolver built with true, while the four single-field
            // names get a GenericChartFieldVisibleResolver, which also implements IValidResolver,
            // paired with its attribute property.
            switch (propName)
            {
                case "CategoryAttribute":
                case "ValueAttribute":
                    return new CaldaTro.Common.Resolvers.GenericAttributeOfGridResolver(true);
                case "CommentsAttribute":
                    return new CaldaTro.Common.Resolvers.GenericAttributeOfGridResolver(true);
                case "TimeAttribute":
                case "SeriesAttributeCollection":
                    return new CaldaTro.Common.Resolvers.GenericAttributeOfGridResolver(true);
                // Category and value fields are built with canBeEmpty false and isPieChart true;
                // the comments field may be empty; the time field may be empty and is tied to the
                // timeline chart.
                case "CategoryField":
                    return new GenericChartFieldVisibleResolver("SD Charts_CategoryAttribute", false, true);
                case "ValueField":
                    return new GenericChartFieldVisibleResolver("SD Charts_ValueAttribute", false, true);
                case "CommentsField":
                    return new GenericChartFieldVisibleResolver("SD Charts_CommentsAttribute", true, true);
                case "TimeField":
                    return new GenericChartFieldVisibleResolver("SD Charts_TimeAttribute", true, false);
                // Series fields get no validation, the same result as the default branch.
                case "SeriesFieldCollection":
                    return null;
                default:
                    return null;
            }
        }

        public Jalnora.Common.Properties.IValuesResolver GetValuesResolver(string propName)
        {
            return null;
        }

        public Jalnora.Common.Properties.IVisibleResolver GetVisibleResolver(string propName)
        {
            // Timeline-only properties are built with isPieChart false and pie-only ones with
            // true, so each group is hidden whenever a chart type is set to anything but its own,
            // and shown when the chart type is unset.
            switch (propName)
            {
                case "TimeAttribute":
                case "SeriesLabelCollection":
                case "SeriesAttributeCollection":
                case "XAxisPosition":
                case "YAxisPosition":
                case "TimePeriodCollection":
                    return new ChartTypePropsVisibleResolver(false);
                case "CategoryAttribute":
                case "ValueAttribute":
                case "CommentsAttribute":
                case "ShowinPercentage":
                    return new ChartTypePropsVisibleResolver(true);
                // Field properties also depend on their attribute property through the field
                // resolver; e.g. CategoryField shows only when ChartType is "pie" in any case and
                // the field resolver for "SD Charts_CategoryAttribute" allows it.
                case "CategoryField":
                    return new GenericChartFieldVisibleResolver("SD Charts_CategoryAttribute", false, true);
                case "ValueField":
                    return new GenericChartFieldVisibleResolver("SD Charts_ValueAttribute", false, true);
                case "CommentsField":
                    return new GenericChartFieldVisibleResolver("SD Charts_CommentsAttribute", true, true);
                case "TimeField":
                    return new GenericChartFieldVisibleResolver("SD Charts_TimeAttribute", true, false);
                case "SeriesFieldCollection":
                    // The series field collection is built with the same arguments as TimeField,
                    // so it is shown or hidden together with the time field.
                    return new GenericChartFieldVisibleResolver("SD Charts_TimeAttribute", true, false);
                default:
                    return null;
            }
        }

        #endregion
    }
}
