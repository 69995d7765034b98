/*
 * Keeps a property read-only in all cases, shows it only when UserMode compares equal to 0, and
 * applies it only to single DT_BITMAP items, where AttCollection is false.
 */
using System;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Helpers;
using Jalnora.Common.Properties;


namespace CaldaTro.Resolvers
{
	internal sealed class SDTITEMTypeImageNameResolver : SDTITEMResourceResolverBase, IReadOnlyResolver, IVisibleResolver, IApplyResolver
	{
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// A UserMode other than 0 hides the field. Since it is always read-only, showing it
			// never makes it editable.
			if (TypedCompareFromContext(propertyBag, "UserMode", 0) != 0)
			{
				return false;
			}
			return true;
		}
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// Needs DT_BITMAP and a false AttCollection together. A bitmap collection fails the
			// second comparison and returns false.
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
