/*
 * Resolver for the BusinessProcessDiagram property PWFPrcEnb that hides the property, defaults it
 * to "Yes" and offers a fixed two-entry value list.
 */
namespace CaldaTro.Resolvers
{
	using System.Resources;

	using Jalnora.Common.Properties;
	using CaldaTro.Common.Resolvers;

	// <Id resolver="BusinessProcessDiagramPWFPrcEnbResolver" class="BusinessProcessDiagram" property="PWFPrcEnb" />
	internal sealed class BusinessProcessDiagramPWFPrcEnbResolver : BusinessProcessDiagramResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// "Yes" matches the first entry of m_values, so the default lies within the offered
			// list.
			value = "Yes";
			return true;
		}
		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}		
		#region IValuesResolver Members
		/// <summary>
		/// Pairs "Yes" with "Enabled" and "No" with "Disabled"; GetValues returns this same static
		/// array on every call, and the name/value conversions search it through the base helpers.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem("Yes", "Enabled"),
			new ValuesItem("No", "Disabled")
		};

		public System.Collections.Generic.IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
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

		/// <summary>
		/// Reports that non-exclusive values are not supported.
		/// </summary>
		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}
		#endregion




		public string[] GetDependencies()
		{
			return null;
		}





	}
}
