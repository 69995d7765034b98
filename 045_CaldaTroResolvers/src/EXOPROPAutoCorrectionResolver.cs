/*
 * Describes the boolean property GAMEXOProperties.AutoCorrection, which defaults to true. It uses
 * the same visibility rule as AutoCapitalization (UserMode 1, FormType not "Text") and the same
 * applicability rule: a non-user-control of ControlType 2 whose context AttType is 5, 13 or 8.
 */
using Jalnora.Common;
using Jalnora.Common.Properties;
using Jalnora.Common.Collections;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	[GxResolver("GAMEXOProperties.AutoCorrection", typeof(bool))]
	internal sealed class EXOPROPAutoCorrectionResolver : EXOPROPResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver
	{

		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = true;
			return true;
		}

		#endregion

		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "UserMode", 1) != 0 ||
				TypedCompareFromContext(propertyBag, "FormType", "Text") == 0)
				return false;
			else
				return true;
		}

		#endregion

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// A user control never qualifies, whatever its AttType; for example, ControlType 2
			// with IsUserControl true skips the AttType checks and returns false.
			if (TypedCompare(propertyBag, "ControlType", 2) == 0 && TypedCompare(propertyBag, "IsUserControl", false) == 0)
			{
					if ((TypedCompareFromContext(propertyBag, "AttType", 5) == 0) ||
						(TypedCompareFromContext(propertyBag, "AttType", 13) == 0) ||
						(TypedCompareFromContext(propertyBag, "AttType", 8) == 0))
					{
						return true;
					}
			}
			return false;
		}

		private static string[] m_dependencies = new string[] 
		{
			"UserMode",
			"ControlType",
			"IsUserControl"
		};
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
