/*
 * Offers a fixed eight-choice color list with "none" as the default. It converts names and values
 * by passing the shared array to the inherited base helpers. No method reads the property bag, so
 * every caller sees the same default and choices.
 */
using System.Collections.Generic;
using Jalnora.Common.Resource;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
    /// <summary>
    /// Resolves dependencies for the WBCOLOR property.
    /// </summary>
    internal sealed class WKPWBCOLORResolver : WKPResourceResolverBase, IDefaultResolver, IValuesResolver
    {
      /// <summary>
      /// Stored values are three-letter codes. "TRQ" is shown as Cyan and "PNK" as Magenta, so any
      /// code comparing stored values must use the codes, not the text.
      /// </summary>
      static ValuesItem[] m_values = new ValuesItem[] 
		{
			new ValuesItem("none", "Default to color rule"),
			new ValuesItem("WHT", "White"),
			new ValuesItem("RED", "Red"),
			new ValuesItem("GRN", "Green"),
			new ValuesItem("YLW", "Yellow"),
			new ValuesItem("BLU", "Blue"),
			new ValuesItem("TRQ", "Cyan"),
			new ValuesItem("PNK", "Magenta")
		};

		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
		  value = "none";
		  return true;
		}

		#endregion

		#region IValuesResolver Members

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
		  return m_values;
		}

		public object GetValueFromName(string name)
		{
		  return base.GetValue(m_values, name);
		}

		public string GetNameFromValue(object value)
		{
		  return base.GetName(m_values, value);
		}

		public bool GetNonExclusiveValuesSupported()
		{
		  return false;
		}

		public string[] GetDependencies()
		{
		  return null;
		}

		#endregion
	}
}
