/*
 * Uses the description of the object from ResolverHelper.GetObject as the default window caption.
 * The description is wrapped in a TextExpressionType when the bag is a PropertyManager with a
 * PropertiesObject, and is a plain string otherwise.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.CustomTypes;

namespace CaldaTro.Common.Resolvers
{
	public class WndCaptionExpressionDefaultResolver : IDefaultResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			Jalnora.Architecture.Common.Objects.KBObject pObject = ResolverHelper.GetObject(properties);
			if (pObject != null)
			{
				// A null or empty description still returns true. Only a missing object gives no
				// default.
				string description = pObject.Description;
				if ((properties is PropertyManager) && ((PropertyManager)properties).PropertiesObject != null)
				{
					value = new TextExpressionType(((PropertyManager)properties).PropertiesObject, description);
				}
				else
				{
					value = description;
				}
                return true;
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
