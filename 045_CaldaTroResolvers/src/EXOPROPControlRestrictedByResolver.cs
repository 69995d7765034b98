/*
 * Describes GAMEXOProperties.ControlRestrictedBy, a CompositeSelector-typed property shown under
 * the usual UserMode and FormType rule. With UserMode 1, it applies to ControlType 4 or 7 fed from
 * Attributes, or to ControlType 2 with a nonzero EditAutocomplete or InputType.
 */
using System.Diagnostics.CodeAnalysis;
using Jalnora.Common;
using Jalnora.Common.Properties;
using Jalnora.Common.Collections;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	[GxResolver("GAMEXOProperties.ControlRestrictedBy", typeof(CompositeSelector))]
	internal sealed class EXOPROPControlRestrictedByResolver : EXOPROPResourceResolverBase, 
        IVisibleResolver, IApplyResolver
	{
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "UserMode", 1) != 0 ||
				TypedCompareFromContext(propertyBag, "FormType", "Text") == 0)
				return false;
			else
				return true;
		}

		public bool IsApplicable(IPropertyBag propertyBag)
		{
            // && binds tighter than ||, giving (ControlType 4 or 7 and DataSourceFrom Attributes)
            // or (ControlType 2 and a nonzero EditAutocomplete or InputType); for example,
            // ControlType 2 with InputType 3 passes.
            if ((TypedCompare(propertyBag, "ControlType", 4) == 0 || 
				TypedCompare(propertyBag, "ControlType", 7) == 0) &&
				TypedCompare(propertyBag, "DataSourceFrom", "Attributes") == 0 ||
				TypedCompare(propertyBag, "ControlType", 2) == 0 && 
				(TypedCompare(propertyBag, "EditAutocomplete", 0) != 0 || TypedCompare(propertyBag, "InputType", 0) != 0))
            {
                if (TypedCompare(propertyBag, "UserMode", 1) == 0)
                    return true;
			}

			return false;
		}

		private static string[] m_dependencies = new string[] 
		{
			"UserMode",
			"DataSourceFrom",
			"ControlType",
			"EditAutocomplete",
			"InputType"
		};
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
