/*
 * Defaults ReturnOnClick to false and makes it apply only in Expert user mode; it declares no
 * dependencies and no visibility rule.
 */
namespace CaldaTro.Resolvers
{
	using Jalnora.Common.Properties;
	using CaldaTro.Common;

	internal sealed class HTMLSPANReturnOnClickResolver : HTMLSPANResourceResolverBase, IDefaultResolver, IApplyResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = false;
			return true;
		}

		#endregion

		#region IApplyResolver Members

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// Any UserMode other than Expert, including Take, leaves the property inapplicable.
			if (this.TypedCompareFromContext(propertyBag, "UserMode", GxUserModes.Expert) == 0)
				return true;
			return false;
		}
		#endregion

		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
}
