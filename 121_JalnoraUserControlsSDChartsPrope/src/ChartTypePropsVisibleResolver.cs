/*
 * Decides whether chart-configuration properties are shown and accepted, based on the "SD
 * Charts_ChartType" value in a property bag. ChartTypePropsVisibleResolver only compares the chart
 * type with pie or timeline. GenericChartFieldVisibleResolver combines that check with a
 * GenericFieldResolver for one attribute property and merges both dependency lists. It also
 * applies the field resolver's validation only when that attribute belongs to the current chart
 * type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnora.Common.Properties;

namespace Jalnora.UserControls.SDCharts.PropertiesResolvers
{
    class ChartTypePropsVisibleResolver : IVisibleResolver
    {
        private bool _isPieChart;
        string[] mdependencies = new string[] { "SD Charts_DataBindingType", "SD Charts_ChartType" };

        public ChartTypePropsVisibleResolver(bool isPieChart)
        {
            _isPieChart = isPieChart;
        }

        public bool IsVisible(IPropertyBag properties)
        {
            string chartType = properties.GetPropertyValue<string>("SD Charts_ChartType");
            // An unset chart type keeps every property visible; otherwise the match ignores case,
            // so with isPieChart false "Timeline" gives true and "pie" gives false.
            if (chartType != null)
            {
                return chartType.Equals(_isPieChart ? "pie" : "timeline", StringComparison.OrdinalIgnoreCase);
            }
            return true;
        }

        public string[] GetDependencies()
        {
            return mdependencies;
        }
    }

    class GenericChartFieldVisibleResolver : IVisibleResolver, IValidResolver
    {
        private ChartTypePropsVisibleResolver my_chartresolver;
        private CaldaTro.Common.Resolvers.GenericFieldResolver my_fieldresolver;
        private string attributePropertyName = null;

        public GenericChartFieldVisibleResolver(string attributePropertyName, bool canBeEmpty, bool isPieChart)
        {
            my_chartresolver = new ChartTypePropsVisibleResolver(isPieChart);
            my_fieldresolver = new CaldaTro.Common.Resolvers.GenericFieldResolver(attributePropertyName, canBeEmpty);
            this.attributePropertyName = attributePropertyName;
        }

        public string[] GetDependencies()
        {
            // Chart-type dependencies come first, then each field dependency not yet listed; e.g.
            // field dependencies [A, "SD Charts_ChartType"] add only A.
            string[] arr_pie_line = my_chartresolver.GetDependencies();
            string[] arr_generic_field = my_fieldresolver.GetDependencies();
            List<string> chartdependencies = new List<string>();
            chartdependencies.AddRange(arr_pie_line);
            for (int i = 0; i < arr_generic_field.Length; i++)
                if (!chartdependencies.Contains(arr_generic_field[i]))
                    chartdependencies.Add(arr_generic_field[i]);

            if (!chartdependencies.Contains("SD Charts_ChartType"))
                chartdependencies.Add("SD Charts_ChartType");

            return chartdependencies.ToArray();
        }

        public bool IsVisible(IPropertyBag properties)
        {
            // The && skips the field resolver whenever the chart type already rules the property
            // out.
            return my_chartresolver.IsVisible(properties) && my_fieldresolver.IsVisible(properties);
        }

        public bool IsValid(IPropertyBag propertyBag, object value)
        {
            bool rta = true;
            bool basevalid = my_fieldresolver.IsValid(propertyBag, value);

            string chartType = propertyBag.GetPropertyValue<string>("SD Charts_ChartType");
            // An unset ChartType counts as not pie.
            bool isPie = chartType != null && chartType.ToLower() == "pie";
            // rta marks whether the attribute belongs to the current chart type; a "SD
            // Charts_TimeAttribute" field on a pie chart is accepted whatever the field resolver
            // said.
            if (isPie)
                rta = (attributePropertyName == "SD Charts_CategoryAttribute" || attributePropertyName == "SD Charts_ValueAttribute" || attributePropertyName == "SD Charts_CommentsAttribute");
            else
                rta = (attributePropertyName == "SD Charts_TimeAttribute");

            if (rta)
                return basevalid;

            return true;
        }
    }
}
