/*
 * Resolves an object's integrated security level. A web component with URLAccess No gets
 * SecurityNone; otherwise the design model's IntegratedSecurityLevel is used.
 */
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Helpers;

namespace CaldaTro.Common.Resolvers
{
	public class IntegratedSecurityLevelDefaultResolverFormVersion : IDefaultResolver
	{
		public virtual bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			value = null;
			KBObject kbObjectOwner = null;
			PropertyManager properyMgr = properties as PropertyManager;

			// The owner comes from the PropertyManager first, and from KBObjectHelper only when
			// that gives no KBObject.
			if (properyMgr != null && properyMgr.Owner is KBObject)
			{
				kbObjectOwner = (KBObject)properyMgr.Owner;
			}

			if (kbObjectOwner == null)
			{
				kbObjectOwner = CaldaTro.Common.Helpers.KBObjectHelper.GetFromObject(properties);
			}

			if (kbObjectOwner != null && kbObjectOwner.GetPropertyValue<string>("WEB_COMP") == "Yes" && kbObjectOwner.GetPropertyValue<string>("URLAccess") == "No")
			{
				value = "SecurityNone";
				return true;
			}

			KBModel model = ResolverHelper.GetModel(properties);

			if (model == null)
			{
				return false;
			}

			KBModel designModel = model.GetDesignModel();
			value = designModel.GetPropertyValue("IntegratedSecurityLevel");
			return true;
		}

		public string[] GetDependencies()
		{
			// Lists the three properties this resolver reads.
			return new string[] { "IntegratedSecurityLevel", "WEB_COMP", "URLAccess" };
		}
	}
}
