/*
 * Limits a property to items whose OBJ_DATATYPE equals DT_BLOB, with OBJ_DATATYPE reported as the
 * single property the check depends on.
 */
using Jalnora.Common.Helpers;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class SDTITEMAttFileTypeAttResolver : SDTITEMResourceResolverBase, IApplyResolver
	{
		public bool IsApplicable(IPropertyBag propertyBag)		{
			if (TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_BLOB") == 0)
			{
				return true;
			}
			return false;
		}

		private static string[] m_dependencies = new string[] {
																   "OBJ_DATATYPE"
															   };
		public string[] GetDependencies()		{
			return m_dependencies;
		}
	}
}
