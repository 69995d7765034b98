/*
 * Resolver for the dimension property that defaults it to Scalar and offers exactly two choices,
 * Scalar and Vector, each paired with a display name from KBObjectXmlConstants. Lookups from name
 * to value and from value to name both go through base-class helpers over the same table, and the
 * resolver declares no dependencies.
 */
using System.Collections.Generic;
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Resources;
using Jalnora.Common.Properties;
using Jalnora.Common.Framework;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	internal sealed class RelevantDataPWFAttDimResolver : RelevantDataResourceResolverBase, IDefaultResolver, IValuesResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = PWFAttributeDim.Scalar;
			return true;
		}

		#endregion

		#region IValuesResolver Members

		/// <summary>
		/// A static, fixed table shared by all instances; GetValues returns the array itself, so
		/// its entry order is the order callers see.
		/// </summary>
		private static ValuesItem[] m_values =
		{
			new ValuesItem(PWFAttributeDim.Scalar, KBObjectXmlConstants.j_Scalar),
			new ValuesItem(PWFAttributeDim.Vector, KBObjectXmlConstants.j_Vector)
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

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}
}
