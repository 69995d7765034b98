/*
 * Picks the default IIS version identifier. Cloud deployment of the target environment forces
 * IIS7. Otherwise the IIS major version recorded in the local machine registry decides, falling
 * back to IIS6.
 */
using Jalnora.Common.Helpers.RegistryUtilities;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resources;
using CaldaTro.Common.ModelParts;
using Microsoft.Win32;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Entities;

namespace CaldaTro.Common.Resolvers
{
    public class DotNetIISVersionDefaultResolver : IDefaultResolver
    {
        #region IDefaultResolver Members

        public bool GetDefaultValue(IPropertyBag properties, out object value)
        {
            // IIS6 is kept when neither the cloud setting nor the registry gives an answer.
            value = "idIIS_VERSION_IIS6";

            var model = ResolverHelper.GetModel(properties);
            var targetEnvironment = model.Environment.TargetModel;
            if (targetEnvironment != null)
            {
                var environment = targetEnvironment.GetAs<GxModel>();
                // This is an exact string comparison, so only the value "Yes" selects IIS7 here.
                if (environment.Environment.Properties.GetPropertyValue<string>("DEPLOY_CLOUD") == "Yes")
                {
                    value = "idIIS_VERSION_IIS7";
                    return true;
                }
            }


            RegistryKey IISVersion = Registry.LocalMachine.OpenSubKey("Software\\\\Microsoft\\\\InetStp");
            if (IISVersion != null && IISVersion.GetValue("MajorVersion") != null)
            {
                // Example: major version 10 maps to IIS8, 7 maps to IIS7, and 6 or lower keeps
                // IIS6.
                int result = (int)IISVersion.GetValue("MajorVersion");
                if (result >= 8) value = "idIIS_VERSION_IIS8";
                else if (result == 7) value = "idIIS_VERSION_IIS7";
            }
            // True is returned on every path, so this resolver always supplies a default.
            return true;
        }

        public string[] GetDependencies()
        {
            return new string[0];
        }

        #endregion
    }
}
