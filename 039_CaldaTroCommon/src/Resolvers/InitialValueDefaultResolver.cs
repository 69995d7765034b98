/*
 * Supplies a default ATT_INITIAL_VALUE from the parent that AttParentResolver finds. The default
 * applies only when the parent's AttCollection is a bool equal to the attribute's own and both
 * AttNumDim values are equal. Otherwise no default is given.
 */
using System;
using Jalnora.Common.Properties;
using Jalnora.Common.Resolvers;

namespace CaldaTro.Common.Resolvers
{
	public class InitialValueDefaultResolver : IDefaultResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			object att = AttParentResolver.Instance.GetParent(properties, "ATT_INITIAL_VALUE");

			if (att != null)
			{
				bool attCollection = properties.GetPropertyValue<bool>("AttCollection");
				object attDim = properties.GetPropertyValue("AttNumDim");
				object dom_attCollection = PropertyAccessor.GetValue(att, "AttCollection");
				object dom_attDim = PropertyAccessor.GetValue(att, "AttNumDim");

				// For example, a collection attribute whose parent is not a collection gets no
				// inherited initial value.
				if (dom_attCollection is bool && attCollection == (bool)dom_attCollection && object.Equals(attDim, dom_attDim))
				{
					value = PropertyAccessor.GetValue(att, "ATT_INITIAL_VALUE");
					return true;
				}
			}

			value = null;
			return false;
		}

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}
}
