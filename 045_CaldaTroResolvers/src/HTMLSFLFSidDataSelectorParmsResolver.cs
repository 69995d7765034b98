/*
 * Resolver that applies its property only when GxObjClass is not WebMainPanel and UserMode
 * compares equal to NonManaged. GxObjClass, read directly from the bag, is its listed dependency.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class HTMLSFLFSidDataSelectorParmsResolver : HTMLSFLFSResourceResolverBase,
        IApplyResolver
	{
		private static string[] m_dependencies = new string[] { "GxObjClass" };

        public bool IsApplicable(IPropertyBag propertyBag)
        {
            if (this.TypedCompare(propertyBag, "GxObjClass", (int)Enum.GXObjectClass.WebMainPanel) != 0 &&
                this.TypedCompareFromContext(propertyBag, "UserMode",
                (int)Enum.StyleNameBehaviour.NonManaged) == 0)
                return true;
            return false;
        }

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
