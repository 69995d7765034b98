/*
 * Governs the AutoCorrection flag, which defaults to true. It uses the same Web Form visibility
 * gate as AutoCapitalization and the same applicability test: ControlType 2, not a user control,
 * and AttType 5, 13 or 8.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class ATTAutoCorrectionResolver : ATTResourceResolverBase,
													  IDefaultResolver, IVisibleResolver,
													  IApplyResolver
	{
		private static string[] m_dependencies = new string[] { "ControlType", "IsUserControl", "AttType" };

		#region IDefaultResolver Members
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// By default it is true
			value = true;
			return true;
		}
		#endregion

		#region IVisibleResolver Members
		/// <summary>
		/// A UserMode other than "1" hides the setting, and so does a "Text" FormType.
		/// </summary>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Restricted only to Web Forms
			if (CompareFromContext(propertyBag, "UserMode", "1") != 0 ||
			    CompareFromContext(propertyBag, "FormType", "Text") == 0)
					return false;

			return true;
		}
		#endregion

		#region IApplyResolver Members
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// Without braces, the inner if is this one's only statement, so both tests must pass
			// before AttType is checked.
			if (TypedCompare(propertyBag, "ControlType", 2) == 0 &&
			    TypedCompare(propertyBag, "IsUserControl", false) == 0)

				if (TypedCompare(propertyBag, "AttType", 5) == 0 ||
				    TypedCompare(propertyBag, "AttType", 13) == 0 ||
				    TypedCompare(propertyBag, "AttType", 8) == 0)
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
