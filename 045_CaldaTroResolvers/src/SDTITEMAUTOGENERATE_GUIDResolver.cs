/*
 * Supplies a default of true for a property and makes it applicable only when the item's
 * OBJ_DATATYPE equals DT_GUID. OBJ_DATATYPE is reported as the single property that the
 * applicability check reads.
 */
using Jalnora.Common.Helpers;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class SDTITEMAUTOGENERATE_GUIDResolver : SDTITEMResourceResolverBase, IDefaultResolver, IApplyResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)		{
			value = true;
			return true;
		}
		public bool IsApplicable(IPropertyBag propertyBag)		{
			if (TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_GUID") == 0)
			{
				return true;
			}
			return false;
		}

        private static string[] m_dependencies = new string[] {
																   "OBJ_DATATYPE",
															   };
		public string[] GetDependencies()		{
			return m_dependencies;
		}
	}
}
