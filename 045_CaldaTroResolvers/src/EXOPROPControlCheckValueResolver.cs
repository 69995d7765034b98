/*
 * Describes GAMEXOProperties.ControlCheckValue, an untyped property that applies to
 * non-user-controls of ControlType 3 and is shown under the usual UserMode and FormType rule. Its
 * validation rejects an empty or null value only when the control is not enumerated.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	[GxResolver("GAMEXOProperties.ControlCheckValue", typeof(object))]
	internal sealed class EXOPROPControlCheckValueResolver : EXOPROPResourceResolverBase, IValidResolver, IVisibleResolver, IApplyResolver
	{
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "UserMode", 1) != 0 ||
				TypedCompareFromContext(propertyBag, "FormType", "Text") == 0)
				return false;
			else
				return true;
		}

		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			
			// An empty string on ControlType 3 with IsEnumerated not true is invalid; an
			// enumerated control may keep an empty value.
			if(TypedCompare(propertyBag, value, "") == 0 &&  
				TypedCompare(propertyBag, "ControlType", 3) == 0 &&
				TypedCompare(propertyBag, "IsEnumerated", true) != 0)
				return false;
			// The same rule applies to null, which is checked with Compare rather than
			// TypedCompare.
			if (Compare(propertyBag, value, null) == 0  && TypedCompare(propertyBag, "ControlType", 3) == 0 
				&& TypedCompare (propertyBag, "IsEnumerated", true) != 0)
				return false;
			
			return true;
		}


		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (
				TypedCompare(propertyBag, "ControlType", 3) == 0 && 
				TypedCompare(propertyBag, "IsUserControl", false) == 0 
				)
			{
					return true;
			}
			return false;
		}

		private static string[] m_dependencies = new string[] 
		{
			"UserMode",
			"IDEnumDefinedValues",
			"ControlType",
			"IsUserControl",
			"IsEnumerated"
		};

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
