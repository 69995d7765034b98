/*
 * Resolver offering "Responsive" and "Tabular" as exclusive choices for its property, with the
 * default and visibility driven by IsAbstractLayoutControl. Name-to-value and value-to-name
 * conversions go through the base GetValue and GetName over the same m_values array.
 */
using Jalnora.Common.Framework.Objects;
using Jalnora.Common.Framework.RuleEditor;
using Jalnora.Common.Properties;
using CaldaTro.Common.Objects;
using System.Collections.Generic;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
    internal sealed class HTMLSFLFSRenderingModeResolver : HTMLSFLFSResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
    {
        private static ValuesItem[] m_values = new ValuesItem[]
        {
            new ValuesItem("Responsive", "Responsive"),
            new ValuesItem("Tabular", "Tabular"),
        };
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            // true yields "Responsive" and false yields "Tabular". If neither comparison matches,
            // value is null and the method returns false, reporting no default.
            if (this.TypedCompare(propertyBag, "IsAbstractLayoutControl", true) == 0)
            {
                value = "Responsive";
                return true;
            }
            else if(this.TypedCompare(propertyBag, "IsAbstractLayoutControl", false) == 0)
            {
                value = "Tabular";
                return true;
            }            
            value = null;
            return false;
        }

        public bool IsVisible(IPropertyBag propertyBag)
        {
            // Hidden when IsAbstractLayoutControl is false, so those controls keep the "Tabular"
            // default without offering a choice.
            if (this.TypedCompare(propertyBag, "IsAbstractLayoutControl", false) == 0)
                return false;
            else 
            return true;
        }

        public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
        {
            return m_values;
		}

		public object GetValueFromName(string name)
		{
			return GetValue(m_values, name);
		}

		public string GetNameFromValue(object value)
		{
			return GetName(m_values, value);
		}

		/// <summary>
		/// Only one value may be selected at a time.
		/// </summary>
		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}

		public string[] GetDependencies()
		{
            return m_dependencies;
		}
        /// <summary>
        /// Declared after the methods; only GetDependencies reads it.
        /// </summary>
        private static string[] m_dependencies = new string[] { "IsAbstractLayoutControl" };

    }
}
