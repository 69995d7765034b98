/*
 * Supplies the empty-item text setting with the default string "GX_EmptyItemText". It is visible
 * on Web Forms, and it applies only where AddEmptyItem is true in UserMode "1" for the listed
 * control kinds.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class ATTEmptyItemTextResolver : ATTResourceResolverBase,
													 IDefaultResolver, IVisibleResolver,
													 IApplyResolver
	{
		/// <summary>
		/// AddEmptyItem is listed because IsApplicable reads it.
		/// </summary>
		private static string[] m_dependencies = new string[] { "IsUserControlWithDynamicValues", "ControlType", "AddEmptyItem" };

		#region IDefaultResolver Members
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "GX_EmptyItemText";
			return true;
		}
		#endregion

		#region IVisibleResolver Members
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
		/// <summary>
		/// Unlike the AddEmptyItem resolver, dynamic-value user controls qualify here without any
		/// DataSourceFrom test. After the ControlType or dynamic-values match, AddEmptyItem must be
		/// true and UserMode must be "1". Example: ControlType 4 with AddEmptyItem false does not
		/// apply.
		/// </summary>
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// EmptyItemText property only apply for UserMode = WebStandard
			if ((TypedCompare(propertyBag, "IsUserControlWithDynamicValues", true) == 0)
			    ||
			    (TypedCompare(propertyBag, "ControlType", 4) == 0) || //ComboBox
			    (TypedCompare(propertyBag, "ControlType", 7) == 0) || //Radio Button
			    (TypedCompare(propertyBag, "ControlType", 0) == 0) || //Grid
			    (TypedCompare(propertyBag, "ControlType", 6) == 0) || //CheckBox
			    (TypedCompare(propertyBag, "ControlType", 1) == 0))  //Static Text
			{
				if ((TypedCompare(propertyBag, "AddEmptyItem", true) == 0)
				    &&
				    (CompareFromContext(propertyBag, "UserMode", "1") == 0))
						return true;
			}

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
