/*
 * Lists four output choices, ASK, SCR, PRN and FIL, with no default of its own. The OUTPUT_DEV_LOC
 * resolver reads this property and is shown only when it equals PRN.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	/// <summary>
    /// Propiedad OUTPUT.
	/// </summary>
	internal sealed class PRCOUTPUTResolver : PRCResourceResolverBase, IValuesResolver
	{
		/// <summary>
		/// These stored codes are what other resolvers compare against, such as PRN.
		/// </summary>
		private static ValuesItem[] m_values =
		{
            new ValuesItem("ASK", "Ask User"),
			new ValuesItem("SCR", "Only To Screen"),
			new ValuesItem("PRN", "Only To Printer"),
            new ValuesItem("FIL", "Only To File")
		};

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
