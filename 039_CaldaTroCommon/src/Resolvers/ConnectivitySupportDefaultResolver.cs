/*
 * Supplies the default connectivity support. It is "idOnline" for a main object whose type passes
 * IsSDObject and "idInherit" otherwise. The owner comes from the PropertyManager or, failing that,
 * from KBObjectHelper.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Helpers;
using CaldaTro.Common.Helpers;
using CaldaTro.Common.Objects;
using Jalnora.Common.Properties;
namespace CaldaTro.Common.Resolvers
{
	public class ConnectivitySupportDefaultResolver : IDefaultResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
            KBObject obj = null;
            PropertyManager pm = properties as PropertyManager;
            if(pm != null)
            {
                obj = pm.Owner as KBObject;
            }
            if(obj == null)
            {
                obj = KBObjectHelper.GetFromObject(properties);
            }
			// Both branches set a value, so the method returns true once an owner is found.
			if (KBObjectHelper.IsSDObject(obj.Type) && obj.GetPropertyValue<bool>("IsMain"))
			{
				value = "idOnline";
			}
			else
			{
				value = "idInherit";
			}
			return true;
		}

		public string[] GetDependencies()
		{
			// "IsMain" is the object property that the choice depends on.
			return new string[] { "IsMain" };
		}

		#endregion

    }
}
