/*
 * Describes GAMEXOProperties.ControlWhere, a CompositeSelector-typed property close to
 * ControlRestrictedBy that also accepts dynamic-values user controls fed from Attributes. It is
 * hidden outside UserMode 1, for FormType "Text", and for user controls without dynamic values.
 */
using System.Diagnostics.CodeAnalysis;
using Jalnora.Common;
using Jalnora.Common.Properties;
using Jalnora.Common.Collections;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	[GxResolver("GAMEXOProperties.ControlWhere", typeof(CompositeSelector))]
	internal sealed class EXOPROPControlWhereResolver : EXOPROPResourceResolverBase, 
        IVisibleResolver, IApplyResolver
	{
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "UserMode", 1) != 0 ||
				TypedCompareFromContext(propertyBag, "FormType", "Text") == 0)
				return false;
            // A plain user control (IsUserControl true, IsUserControlWithDynamicValues false) is
            // hidden; one with dynamic values stays visible.
            if (TypedCompare(propertyBag, "IsUserControlWithDynamicValues", false) == 0 && TypedCompare(propertyBag, "IsUserControl", true) == 0)
                return false;
            return true;
		}

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "UserMode", 1) == 0)
			{
				// The first branch takes ControlType 4 or 7, or a dynamic-values user control,
				// each needing DataSourceFrom Attributes; the fallback takes ControlType 2 with a
				// nonzero EditAutocomplete or InputType. For example, ControlType 4 fed from
				// Values fails both and returns false.
				if (((TypedCompare(propertyBag, "ControlType", 4) == 0) || 
						(TypedCompare(propertyBag, "ControlType", 7) == 0) ||
						(TypedCompare(propertyBag, "IsUserControlWithDynamicValues", true) == 0)) &&
						(TypedCompare(propertyBag, "DataSourceFrom", "Attributes") == 0))
				{
					return true;
				}
				else
				{
					if (TypedCompare(propertyBag, "ControlType", 2) == 0 && 
						(TypedCompare(propertyBag, "EditAutocomplete", 0) != 0 || TypedCompare(propertyBag, "InputType", 0) != 0))
					{
						return true;
					}
				}
			}
			return false;
		}

		private static string[] m_dependencies = new string[] 
		{
			"UserMode",
			"AttID",
			"ControlType",
            "IsUserControlWithDynamicValues",
			"DataSourceFrom",
			"EditAutocomplete",
			"InputType",
            "IsUserControl"
		};
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
