/*
 * Supplies the named line styles from one fixed table. The default is 0, and lookups from value to
 * name and from name to value both use that static table.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class RPT_LINERPT_STYLE_LINEResolver : RPT_LINEResourceResolverBase,IDefaultResolver,IValuesResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = 0;//ValoresString DefaultValue update
			return true;//Indica si debe considerarse el valor devuelto en value
		}
        /// <summary>
        /// Shared by every instance. The default 0 given above is the Solid entry here.
        /// </summary>
        private static ValuesItem[] m_values = { 
                             new ValuesItem (0, "Solid")
                            ,new ValuesItem (2, "Dotted")
                            ,new ValuesItem (3, "Dashed")
                            ,new ValuesItem (4, "LongDashed")
                            ,new ValuesItem (5, "LongDotDashed") };
		/// <summary>
		/// Returns the static array itself, so each call gets the same instance whatever
		/// propertyBag holds.
		/// </summary>
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}
		public object GetValueFromName(string name)
		{
			return this.GetValue(m_values, name);
		}
		public string GetNameFromValue(object value)
		{
			return this.GetName(m_values, value);
		}
		public bool GetNonExclusiveValuesSupported()
		{//Values.IsFlags
			return false;
		}
		public string[] GetDependencies()
		{
			return null;
		}
	}
}
