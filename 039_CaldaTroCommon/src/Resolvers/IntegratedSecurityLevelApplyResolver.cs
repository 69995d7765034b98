/*
 * Makes the integrated security level apply by object type, but only when an owner is found and
 * the integrated security service is available. Web panels qualify unless WEB_COMP is "Master".
 * Procedures qualify only when they are main or web services. Every other type qualifies.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
using Jalnora.Common;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Helpers;
using Jalnora.Architecture.BL.Framework.Services;

namespace CaldaTro.Common.Resolvers
{
    public class IntegratedSecurityLevelApplyResolver : IApplyResolver
    {
        public bool IsApplicable(IPropertyBag properties)
        {
            KBObject owner = null;
            // The bag must be a PropertyManager, because the direct cast throws otherwise.
            PropertyManager pm = (PropertyManager)properties;
            if (pm.Owner is KBObject)
            {
                owner = (KBObject)pm.Owner;
            }
            if (owner == null)
            {
                owner = KBObjectHelper.GetFromObject(properties);
            }

            // Without an owner or the service, the method returns false for every type.
            if (owner != null && BLServices.IsIntegratedSecurityAvailable)
            {
                if (owner.Type == ObjClass.WebPanel)
                {
                    string level = owner.GetPropertyValue<string>("WEB_COMP");
                    // For a web panel, the level applies unless WEB_COMP is "Master".
                    return (level != "Master");
                }
                else if (owner.Type == ObjClass.Procedure)
                {
                    // A procedure qualifies when either flag is true, for example when it is not
                    // main but is exposed as a web service.
                    return owner.GetPropertyValue<bool>("IsMain") ||
                           owner.GetPropertyValue<bool>("idISPRCWEBSERVICE");
                }
                return true;
            }
            return false;
        }

        public string[] GetDependencies()
        {
            // These are the properties the result reads or is tied to, including the web panel's
            // WEB_COMP.
            return new string[] { "IntegratedSecurityLevel", "IsMain", "WEB_COMP","URLAccess" };
        }
    }
}
