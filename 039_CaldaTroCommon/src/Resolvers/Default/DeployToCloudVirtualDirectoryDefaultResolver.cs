/*
 * Defaults the cloud virtual directory to an identifier of the model found by ResolverHelper. That
 * is the environment id when CloudHelper.UseGXtechnicalCloud reports true, and a unique id
 * otherwise.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
using CaldaTro.Common.Helpers;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Common.Resolvers.Default
{
    public class DeployToCloudVirtualDirectoryDefaultResolver : IDefaultResolver
    {
        #region IDefaultResolver Members

        public bool GetDefaultValue(IPropertyBag properties, out object value)
        {
            KBModel model = ResolverHelper.GetModel(properties);
            // Without a model, null and false are returned.
            if (model != null)
            {
                if (CloudHelper.UseGXtechnicalCloud())
                {
                    value = CloudHelper.GetEnvironmentId(model);
                }
                else
                {
                    value = CloudHelper.GetUniqueId(model);
                }                

                // True is returned whichever helper supplied the value, even if that value is
                // null.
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
