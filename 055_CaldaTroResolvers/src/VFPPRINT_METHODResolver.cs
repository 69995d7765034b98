/*
 * Offers three printing choices stored as "RV", "DLL" and "Native", defaulting to "RV". The
 * RV_MAXIMIZE, RV_MODAL and RV_ONTOP resolvers compare a PRINT_METHOD property against "RV", which
 * is the stored value of this list's first entry.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using static CaldaTro.Common.Properties;

using CaldaTro.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class VFPPRINT_METHODResolver : VFPResourceResolverBase, IDefaultResolver, IValuesResolver
	{
		// Valores 'Values':
		private static ValuesItem[] m_values = {
			new ValuesItem("RV", "Report Viewer"),
			new ValuesItem("DLL", "Use DLL"),
			new ValuesItem("Native", "Native Printing")
		};

		#region IDefaultResolver
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The default is the stored code, not the name "Report Viewer".
			value = "RV";

			return true;
		}
		#endregion

		#region IValuesResolver
		public System.Collections.Generic.IEnumerable<ValuesItem> GetValues(Jalnora.Common.Properties.IPropertyBag propertyBag)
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
		#endregion
		#region IResolver
		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
}
