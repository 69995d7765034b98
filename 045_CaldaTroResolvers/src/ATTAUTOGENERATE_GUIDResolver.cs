/*
 * Gives the auto-generate flag a default of true and applies it only where OBJ_DATATYPE matches
 * DT_GUID; OBJ_DATATYPE is the one property that check reads.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class ATTAUTOGENERATE_GUIDResolver : ATTResourceResolverBase, IDefaultResolver, IApplyResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = true;
			return true;
		}

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			return TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_GUID") == 0;
		}

		private static string[] m_dependencies = { "OBJ_DATATYPE" };
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
