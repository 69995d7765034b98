/*
 * Provides an empty-string default for a property, shows it only when UserMode compares equal to
 * 0, and applies it only to single DT_BITMAP items. This resolver has no read-only rule, unlike
 * the bitmap name and type resolvers.
 */
using System;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Helpers;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class SDTITEMTypeImageURIResolver : SDTITEMResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The default ignores the bag, so each applicable item starts with an empty string.
			value = "";
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// A UserMode other than 0 hides the field for every data type.
			if (TypedCompareFromContext(propertyBag, "UserMode", 0) != 0)
			{
				return false;
			}
			return true;
		}
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// Requires DT_BITMAP together with AttCollection false; a collection or a non-bitmap
			// item is not applicable.
			if (TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_BITMAP") == 0 && 
				TypedCompare(propertyBag, "AttCollection", false) == 0)
			{
				return true;
			}
			return false;
		}

        private static string[] m_dependencies = new string[] {
																   "Type",
																   "OBJ_DATATYPE",
																   "AttCollection"
															   };

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
