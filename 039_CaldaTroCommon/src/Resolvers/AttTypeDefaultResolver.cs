/*
 * Picks the default Type in order: if AttParentResolver finds a parent, the parent's Type is used.
 * Otherwise the default is NUMERIC, replaced by the DataType of the bag's own ATTCUSTOMTYPE when
 * one is present, and that property is the sole declared dependency.
 */
using System;
using Jalnora.Common;
using Jalnora.Common.Properties;
using CaldaTro.Common.CustomTypes;

namespace CaldaTro.Common.Resolvers
{
	public class AttTypeDefaultResolver : IDefaultResolver
	{
		private readonly string[] m_dependencies = new string[] { "ATTCUSTOMTYPE" };

		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag properties, out object value) 
        {
			object parent = AttParentResolver.Instance.GetParent(properties, "Type");
			if (parent != null)
            {
				// A parent's Type wins even when this object has its own ATTCUSTOMTYPE.
				value = Jalnora.Common.Properties.PropertyAccessor.GetValue(parent, "Type");
				return true;
			}
			value = eDBType.NUMERIC;

            AttCustomType attCustomType = properties.GetPropertyValue<AttCustomType>("ATTCUSTOMTYPE");
            if (attCustomType != null)
                value = (eDBType)attCustomType.DataType;

			return true;
		}

		public string[] GetDependencies() 
        {
			return m_dependencies;
		}

		#endregion
	}
}
