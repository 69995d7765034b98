/*
 * Resolver for Width that supplies a default of 200. It is read-only when AutoResize compared to
 * true gives 0, and it returns a shared five-name dependency list that includes AutoResize.
 */
using System;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
    using Object = System.Object;

    internal sealed class FORMTBLWidthResolver : FORMTBLResourceResolverBase, IDefaultResolver, IReadOnlyResolver, IResolver
    {
        /// <summary>
        /// This static array is the same list as Height's and is returned as is on every call.
        /// </summary>
        static private string[] m_dependencies = new string[] { "Font", "BorderStyle", "BorderWidth", "AutoResize", "AttID" };

        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = 200;
            return true;
        }

        public bool IsReadOnly(IPropertyBag propertyBag)
        {
            if ((int)TypedCompareFromContext(propertyBag, "AutoResize", true) == 0)
                return true;

            return false;
        }

        public string[] GetDependencies()
        {
            return m_dependencies;
        }
    }

}
