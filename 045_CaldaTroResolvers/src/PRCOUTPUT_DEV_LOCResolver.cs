/*
 * Chooses between SERVER and CLIENT for a property that defaults to SERVER and is visible only
 * while OUTPUT compares equal to PRN. For example, OUTPUT set to SCR gives a nonzero comparison
 * and hides the property, while PRN shows it.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Objects;
using Jalnora.Architecture.Common.Objects;

namespace CaldaTro.Resolvers
{
	/// <summary>
    /// Propiedad OUTPUT_DEV_LOC.
	/// </summary>
	internal sealed class PRCOUTPUT_DEV_LOCResolver : PRCResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
	{
		private static ValuesItem[] m_values =
		{
            new ValuesItem("SERVER", "Server"),
			new ValuesItem("CLIENT", "Client")
		};
		/// <summary>
		/// OUTPUT is the one dependency because IsVisible is the only method that reads another
		/// property.
		/// </summary>
		private static string[] m_dependencies =
		{
			"OUTPUT"
		};

        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = "SERVER";
            return true;
        }

        public bool IsVisible(IPropertyBag propertyBag)
        {
            // The test is !=, so every OUTPUT value except PRN, including ASK and FIL, hides the
            // property.
            if(TypedCompare(propertyBag, "OUTPUT", "PRN") != 0)
                return false;
            return true;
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
			return m_dependencies;
		}
	}
}
