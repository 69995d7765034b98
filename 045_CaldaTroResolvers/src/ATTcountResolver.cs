using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class ATTcountResolver : ATTResourceResolverBase,
											 IReadOnlyResolver, IVisibleResolver,
											 IApplyResolver
	{
		static readonly string[] m_dependencies = new string[] { "ControlType", "IsUserControl", "IsStandardVariable" };

		#region IReadOnlyResolver Members
		/// <summary>
		/// A standard variable's count comes from the variable itself, so it is locked rather than
		/// set per control.
		/// </summary>
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			// If control refers to a standard variable make it ro - object's properties must be specific
			if (TypedCompare(propertyBag, "IsStandardVariable", true) == 0)
				return true;

			return false;
		}
		#endregion

		#region IVisibleResolver Members
		/// <summary>
		/// Hidden outside UserMode "0", where it applies, on text forms, for ControlType 1, 2, 3 and
		/// 20, and for any user control.
		/// </summary>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Shown only in UserMode "0", the mode where the property applies
			if (CompareFromContext(propertyBag, "UserMode", "0") != 0 ||
			    CompareFromContext(propertyBag, "FormType", "Text") == 0)
					return false;

			if (TypedCompare(propertyBag, "ControlType", 2) == 0 ||
			    TypedCompare(propertyBag, "ControlType", 3) == 0 ||
			    TypedCompare(propertyBag, "ControlType", 1) == 0 ||
			    TypedCompare(propertyBag, "ControlType", 20) == 0)
				return false;

			if (TypedCompare(propertyBag, "IsUserControl", true) == 0)
				return false;

			return true;
		}
		#endregion

		#region IApplyResolver Members
		/// <summary>
		/// Applicability depends only on UserMode being "0". All control-type filtering is done in
		/// IsVisible.
		/// </summary>
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// Count property only apply for UserMode = Standard
			if (CompareFromContext(propertyBag, "UserMode", "0") == 0)
				return true;

			return false;
		}
		#endregion

		#region IDependencies Members
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		#endregion
	}
}
