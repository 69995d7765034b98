/*
 * Offers three handler codes and ties both the default and the visibility to PROTOTYPE_BUILD. When
 * TypedCompare of that property against "Y" returns 0, the setting is hidden and GetDefaultValue
 * returns true. Otherwise the setting is shown and the default call returns false.
 */
using System.Collections.Generic; 
using Jalnora.Common.Properties; 
using CaldaTro.Common.Resolvers;
namespace CaldaTro.Resolvers 
{ 
	internal sealed class CSHARPCSHARP_CFG_HNDLRResolver: CSHARPResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver 
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// Both branches assign "FACTORY"; only the returned flag differs, and it is true only
			// in the "Y" case.
			if (TypedCompare(propertyBag, "PROTOTYPE_BUILD", "Y") == 0)
			{
				value = "FACTORY";
				return true;
			}
			value = "FACTORY";
			return false;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "PROTOTYPE_BUILD", "Y") == 0)
			{
				return false;
			}
			return true;
		}

		#endregion

		#region IValuesResolver Members

		/// <summary>
		/// Code first, display name second; "Y" is the "Incremental" code defined by
		/// CSHARPPROTOTYPE_BUILDResolver.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]
			{
				new ValuesItem("FACTORY","HttpHandlerFactory"),
				new ValuesItem("EACH_OBJ","HttpHandler for each object"),
				new ValuesItem("ASHX", "ASHX files")
			};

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

		#region IResolver Members

		private static string[] m_dependencies = new string[] { "PROTOTYPE_BUILD" };

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		#endregion
	}
}
