/*
 * Gives the Left property a fixed default of 10 that ignores the bag, and declares no
 * dependencies.
 */
using Jalnora.Common.Helpers;
using Jalnora.Common.Properties;
using Jalnora.Common.Util;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.XML;
using CaldaTro.Common;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
    internal sealed class FORMSFLLeftResolver : FORMSFLResourceResolverBase, IDefaultResolver
    {
        #region IDefaultResolver Members

        /// <summary>
        /// The bag is never read, so every call yields 10 and true.
        /// </summary>
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = 10;
            return true;
        }
        #endregion

        #region IResolver Members

        /// <summary>
        /// Null, because the default reads nothing from the bag.
        /// </summary>
        public string[] GetDependencies()
        {
            return null;
        }

        #endregion
    }
}
