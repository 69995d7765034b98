/*
 * Gives a property a constant default of false and hides it unconditionally; none of the results
 * depend on the bag.
 */
using Jalnora.Common.Helpers;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class SDTITEMEnumCompatibilityResolver : SDTITEMResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = false;
			return true;
		}
		public bool IsVisible(IPropertyBag propertyBag)		{
            return false;
		}

        /// <summary>
        /// Returns null instead of an array, since neither method reads any other property.
        /// </summary>
        public string[] GetDependencies()		{
			return null;
		}
	}
}
