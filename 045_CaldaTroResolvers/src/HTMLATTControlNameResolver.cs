/*
 * Makes ControlName applicable only when the context UserMode is SELECT_EXIST, and locks it for
 * scalars of ordinary base types.
 */
using CaldaTro.Common.Objects;
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class HTMLATTControlNameResolver : HTMLATTResourceResolverBase,
		IReadOnlyResolver,
		IApplyResolver
	{
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			// Read-only when AttNumDim is "0" and BaseAttType is none of Issd, IsLongVarchar or
			// IsLongVarbinary. For example, a scalar IsLongVarchar stays editable, and any vector
			// or matrix is editable.
			if (((this.TypedCompare(propertyBag, "AttNumDim", "0") == 0) 
						&& (((this.TypedCompare(propertyBag, "BaseAttType", AttributeBasicType.Issd) != 0) 
							&& (this.TypedCompare(propertyBag, "BaseAttType", AttributeBasicType.IsLongVarchar) != 0)) 
						&& (this.TypedCompare(propertyBag, "BaseAttType", AttributeBasicType.IsLongVarbinary) != 0))))
				return true;
			return false;
		}

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if ((this.TypedCompareFromContext(propertyBag, "UserMode", GxUserMode.SELECT_EXIST) == 0))
				return true;
			return false;
		}
		/// <summary>
		/// These are the two bag properties read by IsReadOnly.
		/// </summary>
		private static string[] m_dependencies = new string[] {"AttNumDim", "BaseAttType"};

		public string[] GetDependencies()
		{
			return m_dependencies;
		}				
	}
}
