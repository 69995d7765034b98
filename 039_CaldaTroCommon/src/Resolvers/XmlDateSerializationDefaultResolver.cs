/*
 * Takes the default from the design model's idXmlDateSerialization property. No model gives null
 * and false.
 */
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Helpers;
using Jalnora.Architecture.Common.Objects;

namespace CaldaTro.Common.Resolvers
{
    public class XmlDateSerializationDefaultResolver : IDefaultResolver
    {
        #region IDefaultResolver Members

        public bool GetDefaultValue(IPropertyBag properties, out object value)
        {
            value = null;
            KBModel model = ResolverHelper.GetModel(properties);
            if (model == null)
                return false;

            KBModel designModel = model.GetDesignModel();

            value = designModel.GetPropertyValue("idXmlDateSerialization");
            // A null value counts as not found here, unlike in the web form and web UX resolvers.
            return value != null;
        }

        public string[] GetDependencies()
        {
            return null;
        }

        #endregion
    }
}
