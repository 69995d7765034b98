/*
 * Defaults the visible property to true and makes it apply in Take mode, or in Expert mode when
 * the control is flagged idIsSDControl.
 */
namespace CaldaTro.Resolvers
{
	using Jalnora.Common.Properties;
	using CaldaTro.Common;

	internal sealed class HTMLSPANvisibleResolver : HTMLSPANResourceResolverBase, IDefaultResolver, IApplyResolver
	{
		static string[] m_dependencies = { "idIsSDControl" };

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
			// Example: UserMode Expert with idIsSDControl false gives false, while Take gives true
			// whatever the flag holds.
			if ((this.TypedCompareFromContext(propertyBag, "UserMode", GxUserModes.Take) == 0) ||
				((this.TypedCompare(propertyBag, "idIsSDControl", true) == 0) && (this.TypedCompareFromContext(propertyBag, "UserMode", GxUserModes.Expert) == 0)))
				return true;
			return false;
		}

		#endregion

		#region IResolver Members

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		#endregion
	}
}
