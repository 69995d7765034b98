/*
 * Derives the default of a hidden Yes/No/UMPV property from the ConfirmTransaction property in the
 * same bag. GetDefaultValue maps UMPV to UMPV, All to Yes, and both None and NoFirst to No.
 * ConfirmTransaction is declared as the single dependency because it is the only other property
 * read.
 */
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Objects;
using System.Collections.Generic;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Propiedad CONFIRM.
	/// </summary>
	internal sealed class PRCCONFIRMResolver : PRCResourceResolverBase, IDefaultResolver, IValuesResolver, IVisibleResolver
	{
		private static ValuesItem[] m_values =
		{
            new ValuesItem("Yes","Yes"),
			new ValuesItem("No", "No"),
            new ValuesItem("UMPV", "Use Environment property value")
		};
        private static string[] m_dependencies =
		{
			"ConfirmTransaction"
		};

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			if(Compare(propertyBag, "ConfirmTransaction", "UMPV") == 0)
            {
                value = "UMPV";
            }
            else if(Compare(propertyBag, "ConfirmTransaction", "All") == 0)
            {
                value = "Yes";
            }
            else if(Compare(propertyBag, "ConfirmTransaction", "None") == 0 ||
					Compare(propertyBag, "ConfirmTransaction", "NoFirst") == 0)
            {
                value = "No";
            }
            else
            {
                // Any other ConfirmTransaction value still assigns Yes, because an out parameter
                // must be set before returning, but the method returns false.
                value = "Yes";
                return false;
            }
            return true;
		}

        /// <summary>
        /// Hidden in every case, whatever the bag holds.
        /// </summary>
        public bool IsVisible(IPropertyBag propertyBag)
        {
            return false;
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

		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
