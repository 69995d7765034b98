/*
 * Resolver for Height that supplies a default of 100. It becomes read-only when the context's
 * AutoResize compared to true gives 0, and it returns a static five-name dependency list that
 * includes AutoResize.
 */
using System;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
    using Object = System.Object;

    internal sealed class FORMTBLHeightResolver : FORMTBLResourceResolverBase, IDefaultResolver, IReadOnlyResolver, IResolver
    {
        /// <summary>
        /// This static array is shared by all instances and returned as is, so every caller
        /// receives the same array object.
        /// </summary>
        static private string[] m_dependencies = new string[] { "Font", "BorderStyle", "BorderWidth", "AutoResize", "AttID" };

        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = 100;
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
