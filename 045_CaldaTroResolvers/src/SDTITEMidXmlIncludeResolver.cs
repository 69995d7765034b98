/*
 * Lists three choices for how an XML tag is emitted. It has no default, no visibility or
 * applicability rule, and no dependencies.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class SDTITEMidXmlIncludeResolver : SDTITEMResourceResolverBase, IValuesResolver
	{
		/// <summary>
		/// Each key pairs with a display name for the tag that is written: empty, absent, or nil.
		/// </summary>
		private static Jalnora.Common.Properties.ValuesItem[] m_values = new Jalnora.Common.Properties.ValuesItem[]
			{
				new ValuesItem("idXmlIncludeAlways", "Empty Tag"),
				new ValuesItem("idXmlIncludeNotNull", "No Tag"),
				new ValuesItem("idXmlIncludeAsNil", "Nil Tag")
			};

		#region IValuesResolver Members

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

		#endregion

		public override string[] GetDependencies()
		{
			// Null reports that there are no dependencies, since no method here reads the bag.
			return null;
		}
	}
}
