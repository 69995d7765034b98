using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// HorizontalScroll defaults to false and applies outside Naming mode when FormType is not
	/// Text.
	/// </summary>
	internal sealed class FORMSFLHorizontalScrollResolver : FORMSFLResourceResolverBase, IDefaultResolver, IApplyResolver
	{
		#region IDefaultResolver Members
		/// <summary>
		/// The default is false, whatever the bag holds.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = false;
			return true;
		}
		#endregion
		#region IApplyResolver Members
		/// <summary>
		/// Both conditions must hold; Naming mode, or a FormType of Text, makes it not applicable.
		/// </summary>
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// HorizontalScroll is not applyable in the Naming designer and inside a table
			return 0 != TypedCompareFromContext(propertyBag, "UserMode", UserMode.Naming) && 
					0 != TypedCompare(propertyBag, "FormType", "Text"); // not applyable if it is inside a table
		}
		#endregion

		#region IResolver Members
		/// <summary>
		/// FormType is listed so that a change to it triggers a fresh applicability check.
		/// </summary>
		static string[] m_dependencies = new string[] { "FormType" };
		public string[] GetDependencies() { return m_dependencies; }
		#endregion
	}
}
