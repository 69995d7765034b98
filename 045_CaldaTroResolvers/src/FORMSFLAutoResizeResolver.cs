/*
 * Gives the AutoResize property a fixed default of true and makes it applicable only when the
 * context's UserMode is Language.
 */
using Jalnora.Common.Properties;


namespace CaldaTro.Resolvers
{
	internal sealed class FORMSFLAutoResizeResolver : FORMSFLResourceResolverBase, IDefaultResolver, IApplyResolver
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
			// AutoResize only applyable in the Language designer
			return 0 == TypedCompareFromContext(propertyBag, "UserMode", UserMode.Language);
		}
		#endregion

		#region IResolver Members
		/// <summary>
		/// No dependencies are declared, so null is returned rather than an empty array.
		/// </summary>
		public string[] GetDependencies() { return null; }
		#endregion
	}
}
