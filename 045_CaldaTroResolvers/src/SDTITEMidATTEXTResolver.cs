/*
 * Applies a property only to items whose OBJ_DATATYPE is DT_BLOB and gives it the default text
 * "Unknown" regardless of the bag.
 */
using System;
using Jalnora.Common.Helpers;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class SDTITEMidATTEXTResolver : SDTITEMResourceResolverBase, IDefaultResolver, IApplyResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The same default is returned for every bag, because the method never inspects its
			// argument.
			value = "Unknown";
			return true;
		}
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// Any data type other than DT_BLOB makes the property not applicable.
			if (TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_BLOB") == 0)
			{
				return true;
			}
			return false;
		}

		private static string[] m_dependencies = new string[] {
																   "Type",
																   "OBJ_DATATYPE"
															   };
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
