using System;
using System.Linq;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Helpers;
using Jalnora.Architecture.Common.Objects;

namespace CaldaTro.Common.Resolvers
{
    public class JavaPackageNameValidResolver : IValidResolver
    {
        #region IValidResolver Members

        /// <summary>
        /// With exactly one module any value, null or empty, is accepted; with several, a non-empty
        /// name is required. Zero modules reject everything. Without a model or KB version any
        /// value is accepted.
        /// </summary>
        public bool IsValid(IPropertyBag propertyBag, object value)
        {
            KBModel model = PropertyContextHelper.GetModel(propertyBag);
            if (model == null || model.KBVersion == null)
                return true;

            int moduleCount = Module.GetAll(model.KBVersion.ModelVersion).Count();

            if (value == null)
            {
                return moduleCount == 1;
            }

            string str = value.ToString();
            bool isEmpty = String.IsNullOrEmpty(str);

            return moduleCount == 1 || moduleCount > 1 && !isEmpty;
        }

        #endregion

        #region IResolver Members

        public string[] GetDependencies()
        {
            return null;
        }

        #endregion
    }
}
