/*
 * Describes a boolean property that defaults to true and uses the same context-based visibility
 * rule and the same control and attribute type test as the capitalization resolver.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class HTMLATTAutoCorrectionResolver : HTMLATTResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = true;

			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompareFromContext(propertyBag, "UserMode", 1) != 0 || 
			    CompareFromContext(propertyBag, "FormType", "Text") == 0)
			{
				return false;
			}

			return true;
		}

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// True only for ControlType 2 on a control that is not a user control with AttType 5,
			// 13 or 8; every other combination falls through to false.
			if (TypedCompare(propertyBag, "ControlType", 2) == 0 && TypedCompare(propertyBag, "IsUserControl", false) == 0)
			{
				if (TypedCompare(propertyBag, "AttType", 5) == 0 || 
				    TypedCompare(propertyBag, "AttType", 13) == 0 || 
				    TypedCompare(propertyBag, "AttType", 8) == 0)
				{
					return true;
				}
			}

			return false;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		private static string[] m_dependencies = new string[] {
			"ControlType",
			"IsUserControl",
			"AttType"
		};
	}
}
