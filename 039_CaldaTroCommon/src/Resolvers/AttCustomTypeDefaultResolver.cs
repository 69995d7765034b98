/*
 * Supplies the ATTCUSTOMTYPE default: if AttParentResolver finds a parent that is a
 * PropertiesObject, the parent's custom type is used; otherwise a new AttCustomType built from
 * null and eDBType.NUMERIC is used.
 */
using Jalnora.Common;
using Jalnora.Common.Properties;
using CaldaTro.Common.CustomTypes;

namespace CaldaTro.Common.Resolvers
{
	public class AttCustomTypeDefaultResolver : IDefaultResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag properties, out object value) 
        {
            object parent = AttParentResolver.Instance.GetParent(properties, "ATTCUSTOMTYPE");
			if (parent != null)
            {
				PropertiesObject col = (parent as PropertiesObject);
				if (col != null)
                {
					value = col.GetPropertyValue<AttCustomType>("ATTCUSTOMTYPE");
					if (value != null)
                    {
                        // Returns a Clone() of the parent's value rather than the parent's own
                        // reference.
                        value = ((AttCustomType)value).Clone();
                    }
					// A parent without the value still returns true, with value null.
					return true;
				}
			}
            value = new AttCustomType(null, (int)eDBType.NUMERIC);
			return true;
		}

		public string[] GetDependencies()
        {
			return null;
		}

		#endregion
	}
}
