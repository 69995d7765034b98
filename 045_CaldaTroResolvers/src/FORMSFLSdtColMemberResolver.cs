using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// SDT_ColMember applies outside Naming mode, and only when FormType is not Text.
	/// </summary>
	internal sealed class FORMSFLSdtColMemberResolver : FORMSFLResourceResolverBase, IApplyResolver
	{
		#region IApplyResolver Members
		/// <summary>
		/// A FormType of Text marks a table form, and there the member is not applicable.
		/// </summary>
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// SDT_ColMember not applyable when in the naming designer and in a style sheet
			//Not applicable when in the table too
			return 0 != TypedCompareFromContext(propertyBag, "UserMode", UserMode.Naming) &&
				   0 != TypedCompare(propertyBag, "FormType", "Text");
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
