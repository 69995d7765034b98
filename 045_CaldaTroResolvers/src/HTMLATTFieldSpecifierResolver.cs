/*
 * Requires a non-null FieldSpecifier. The property applies only in select-exist mode, to special
 * base types or extended base collections.
 */
using CaldaTro.Common.Objects;
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class HTMLATTFieldSpecifierResolver : HTMLATTResourceResolverBase,
		IValidResolver,
		IApplyResolver
	{
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			// Any value that compares equal to null fails; every other value is accepted.
			if ((this.Compare(propertyBag, value, null) == 0))
				return false;
			if ((this.Compare(propertyBag, value, null) == 0))
				return false;
			return true;
		}

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// Applicable when the context UserMode is SELECT_EXIST and either BaseAttType is Issd,
			// IsLongVarchar, IsLongVarbinary or IsExternalObject, or PROP_EXT_BASE_ATT_COLLECTION
			// is true. In insert mode it never applies.
			if (((((((this.TypedCompare(propertyBag, "BaseAttType", AttributeBasicType.Issd) == 0) 
							|| (this.TypedCompare(propertyBag, "BaseAttType", AttributeBasicType.IsLongVarchar) == 0)) 
						|| (this.TypedCompare(propertyBag, "BaseAttType", AttributeBasicType.IsLongVarbinary) == 0)) 
					|| (this.TypedCompare(propertyBag, "BaseAttType", AttributeBasicType.IsExternalObject) == 0)) 
				|| (this.TypedCompare(propertyBag, "PROP_EXT_BASE_ATT_COLLECTION", true) == 0)) 
				&& (this.TypedCompareFromContext(propertyBag, "UserMode", GxUserMode.SELECT_EXIST) == 0)))
				return true;
			return false;
		}
		/// <summary>
		/// AttID is listed together with the two bag properties read by IsApplicable.
		/// </summary>
		private static string[] m_dependencies = new string[] {"AttID", "BaseAttType", "PROP_EXT_BASE_ATT_COLLECTION"};

		public string[] GetDependencies()
		{
			return m_dependencies;
		}				
	}
}
