/*
 * Defaults an object's EnableIntegratedSecurity from its model's design model. The object is found
 * through KBObjectHelper first, then through the PropertyManager owner. With no object, it returns
 * false.
 */
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Helpers;

namespace CaldaTro.Common.Resolvers
{
	public class SDEnableIntegratedSecurityDefaultResolver : IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			value = null;

			KBObject currentObject = KBObjectHelper.GetFromObject(properties);

			if (currentObject == null && properties is PropertyManager)
			{
				currentObject = ((PropertyManager)properties).Owner as KBObject;
			}

			if (currentObject != null)
			{
				KBModel mainModel = currentObject.Model.GetDesignModel();
				value = mainModel.GetPropertyValue<bool>("EnableIntegratedSecurity");
				return value != null;
			}

			return false;
		}

		public string[] GetDependencies()
		{
			return null;
		}
	}
}
