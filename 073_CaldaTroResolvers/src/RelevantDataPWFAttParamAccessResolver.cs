/*
 * Resolver for the parameter-access property that defaults it to In_Out and offers In, Out and
 * In_Out as choices. It shows the property only when the is-parameter flag compares equal to true,
 * and that flag is also its one declared dependency.
 */
using System.Collections.Generic;
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Resources;
using Jalnora.Common.Properties;
using Jalnora.Common.Framework;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	internal sealed class RelevantDataPWFAttParamAccessResolver : RelevantDataResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = PWFAttParamAccessType.In_Out;
			return true;
		}

		#endregion

		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// A result of 0 from TypedCompare against true keeps the property visible; any nonzero
			// result hides it.
			if (TypedCompare(propertyBag, PropertiesRelevantData.PWFAttIsParameter_PROPERTY, true) != 0)
				return false;

			return true;
		}

		#endregion

		#region IValuesResolver Members

		/// <summary>
		/// The In_Out entry is named by the literal "In/Out", while the other two use
		/// KBObjectXmlConstants, so GetValueFromName("In/Out") passes that exact text to GetValue
		/// with this table.
		/// </summary>
		private static ValuesItem[] m_values =
		{
			new ValuesItem(PWFAttParamAccessType.In, KBObjectXmlConstants.j_PWFAttParamAccess_In),
			new ValuesItem(PWFAttParamAccessType.Out, KBObjectXmlConstants.j_PWFAttParamAccess_Out),
			new ValuesItem(PWFAttParamAccessType.In_Out, "In/Out")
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

		#region IDependencyResolver Members

		/// <summary>
		/// Names the one property that IsVisible reads.
		/// </summary>
		private static string[] m_dependencies = { PropertiesRelevantData.PWFAttIsParameter_PROPERTY };

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion
	}
}
