/*
 * Defaults the visible property to true. It is applicable in the Naming designer, or in the
 * Language designer when idIsSDControl is true.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class FORMSFLvisibleResolver : FORMSFLResourceResolverBase, IDefaultResolver, IApplyResolver
	{
		#region IDefaultResolver Members
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = true;
			return true;
		}
		#endregion
		#region IApplyResolver Members
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// In Language mode, a control whose idIsSDControl does not compare equal to true gets
			// false.
			return 0 == TypedCompareFromContext(propertyBag, "UserMode", UserMode.Naming) || 
							(0 ==TypedCompareFromContext(propertyBag, "idIsSDControl", true) && 0 == TypedCompareFromContext(propertyBag, "UserMode", UserMode.Language));
		}
		#endregion
		#region IResolver Members
		public string[] GetDependencies() { return null; }
		#endregion
	}
}
