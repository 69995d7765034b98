/*
 * Decides, for a property bag, whether the AddEmptyItem setting is shown and whether it applies,
 * and supplies its default of false. Visibility depends only on the context values UserMode and
 * FormType. Applicability combines bag properties with the same UserMode check. The dependency
 * array names the three bag properties that IsApplicable reads.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class ATTAddEmptyItemResolver : ATTResourceResolverBase,
													IDefaultResolver, IVisibleResolver,
													IApplyResolver
	{
		/// <summary>
		/// Shared by all instances and returned as is by GetDependencies. Context values such as
		/// UserMode are not in it.
		/// </summary>
		private static string[] m_dependencies = new string[] { "IsUserControlWithDynamicValues", "DataSourceFrom", "ControlType" };

		#region IDefaultResolver Members
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// By default it is false
			value = false;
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
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// AddEmptyItem property only apply for UserMode = WebStandard
			if (((TypedCompare(propertyBag, "IsUserControlWithDynamicValues", true) == 0) &&
			     ((TypedCompare(propertyBag, "DataSourceFrom", "Values") == 0) ||
			      (TypedCompare(propertyBag, "DataSourceFrom", "Attributes") == 0) ||
			      (TypedCompare(propertyBag, "DataSourceFrom", "DataProvider") == 0)))
			    ||
			    ((TypedCompare(propertyBag, "ControlType", 4) == 0) || //ComboBox
			     (TypedCompare(propertyBag, "ControlType", 7) == 0) || //Radio Button
			     (TypedCompare(propertyBag, "ControlType", 0) == 0) || //Grid
			     (TypedCompare(propertyBag, "ControlType", 6) == 0) || //CheckBox 
			     (TypedCompare(propertyBag, "ControlType", 1) == 0))) //Static Text
			{
				// Both branches of the outer test still need UserMode "1". For example,
				// ControlType 4 with UserMode "0" reaches this line but ends in false.
				if (CompareFromContext(propertyBag, "UserMode", "1") == 0)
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
