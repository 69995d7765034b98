/*
 * Makes integrated security properties applicable only when a KB object sits behind the bag and
 * its model has EnableIntegratedSecurity set.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Helpers;
using Jalnora.Common.Properties;
using CaldaTro.Common.Helpers;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Common.Resolvers
{
    public class IntegratedSecurityGeneralApplyResolver : IApplyResolver
    {
        #region IApplyResolver members

        public bool IsApplicable(IPropertyBag propertyBag)
        {
            var obj = KBObjectHelper.GetFromObject(propertyBag);
            // The check short-circuits, so a bag with no KB object is not applicable and the model
            // is never read.
            return obj != null && obj.Model.GetPropertyValue<bool>("EnableIntegratedSecurity");
        }

        public string[] GetDependencies()
        {
            return null;
        }

        #endregion
    }
}
