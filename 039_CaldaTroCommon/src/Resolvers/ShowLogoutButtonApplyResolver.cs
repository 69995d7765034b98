/*
 * Makes the logout button setting apply only for dashboards whose design model enables integrated
 * security.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
using Jalnora.Common;

namespace CaldaTro.Common.Resolvers
{
    public class ShowLogoutButtonApplyResolver : IApplyResolver
    {
        public bool IsApplicable(IPropertyBag properties)
        {
            // For a PropertyManager bag, an owner that is not a dashboard returns false. Other
            // bags skip this check. The owner must be a KBObject, because the cast throws
            // otherwise.
            if ((properties as PropertyManager) is PropertyManager pm && ((KBObject)pm.Owner).Type != ObjClass.Dashboard)
                return false;

            // The model is read from the bag's "Model" property. Integrated security is then
            // checked on its design model.
            var model = properties.GetPropertyValue("Model") as KBModel;
            if (model != null)
            {
                model = model.GetDesignModel();
                return (model.GetPropertyValue<bool>("EnableIntegratedSecurity"));
            }
            return false;
        }

        public string[] GetDependencies()
        {
            return null;
        }
    }
}
