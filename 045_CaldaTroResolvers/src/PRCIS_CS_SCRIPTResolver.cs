/*
 * Describes a hidden Yes/No property that defaults to No. Its two-entry static table backs
 * GetValues and the base class name and value lookups. No method reads the bag, so no dependencies
 * are declared.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Objects;
using Jalnora.Architecture.Common.Objects;

namespace CaldaTro.Resolvers
{
    /// <summary>
    /// Propiedad IS_CS_SCRIPT.
    /// </summary>
	internal sealed class PRCIS_CS_SCRIPTResolver : PRCResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
	{
		private static ValuesItem[] m_values =
		{
			new ValuesItem("Yes", "Yes"),
            new ValuesItem("No", "No")
		};

        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            // The default is the stored value No, matching the second table entry.
            value = "No";
            return true;
        }

        public bool IsVisible(IPropertyBag propertyBag)
        {
            return false;
        }

		public System.Collections.Generic.IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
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

		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}

		public string[] GetDependencies()
		{
			return null;
		}
	}
}
