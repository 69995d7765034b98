/*
 * Governs a boolean property of an item. It defaults to false, and it is locked when the
 * AttEditReadonly comparison matches "-1" or the item is a standard variable. For items whose
 * OBJ_TYPE is id_OTYPE_ATT, it is hidden and the value true is rejected.
 */
using Jalnora.Common.Helpers;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class SDTITEMAttCollectionResolver : SDTITEMResourceResolverBase, IDefaultResolver, IReadOnlyResolver, IValidResolver, IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = false;
			return true;
		}
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			if (CompareFromContext(propertyBag, "AttEditReadonly", "-1") == 0)
			{
				return true;
			}
			if (TypedCompare(propertyBag, "IsStandardVariable", true) == 0)
			{
				return true;
			}
			return false;
		}
		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Visibility and validity use the same OBJ_TYPE test, so the field is never shown on
			// an item where true would be refused.
			if (TypedCompare(propertyBag, "OBJ_TYPE", "id_OTYPE_ATT") == 0)
			{
				return false;
			}
			return true;
		}
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			// The first comparison tests the proposed value itself against true, not a bag
			// property. Setting true on an id_OTYPE_ATT item is therefore invalid, while false, or
			// any value on another object type, passes.
			if (TypedCompare(propertyBag, value, true) == 0 && TypedCompare(propertyBag, "OBJ_TYPE", "id_OTYPE_ATT") == 0)
			{
				return false;
			}
			return true;
		}

        private static string[] m_dependencies = new string[] {
																   "DomainKey",
																   "IsStandardVariable",
																   "OBJ_TYPE"
															   };
		public string[] GetDependencies()		{
			return m_dependencies;
		}
	}
}
