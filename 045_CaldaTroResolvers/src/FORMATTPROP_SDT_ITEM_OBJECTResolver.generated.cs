/*
 * Keeps PROP_SDT_ITEM_OBJECT read-only and hidden regardless of the bag. It still lists AttID,
 * ColAttId and FieldSpecifier as the properties it depends on.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
    internal sealed class FORMATTPROP_SDT_ITEM_OBJECTResolver : FORMATTResourceResolverBase, IReadOnlyResolver, IVisibleResolver
    {
        public bool IsReadOnly(IPropertyBag propertyBag)
        {
            return true;
        }
        public bool IsVisible(IPropertyBag propertyBag)
        {
            return false;
        }
        private static string[] m_dependencies = new string[] { "AttID", "ColAttId", "FieldSpecifier" };
        public string[] GetDependencies()
        {
            return m_dependencies;
        }
    }
}
