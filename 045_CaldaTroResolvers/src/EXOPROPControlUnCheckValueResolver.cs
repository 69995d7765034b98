/*
 * Describes GAMEXOProperties.ControlUnCheckValue, the counterpart of ControlCheckValue with
 * identical visibility, validity and applicability rules. It applies to non-user-controls of
 * ControlType 3 and rejects empty or null values only when IsEnumerated is not true.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	[GxResolver("GAMEXOProperties.ControlUnCheckValue", typeof(object))]
	internal sealed class EXOPROPControlUnCheckValueResolver : EXOPROPResourceResolverBase, IValidResolver, IVisibleResolver, IApplyResolver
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
			// An empty string on a non-enumerated ControlType 3 control is invalid; with
			// IsEnumerated true it passes.
			if (TypedCompare(propertyBag, value, "") == 0 &&  
				TypedCompare(propertyBag, "ControlType", 3) == 0 &&
				TypedCompare(propertyBag, "IsEnumerated", true) != 0)
				return false;
			// Null is tested with Compare instead of TypedCompare, under the same control
			// conditions.
			if (Compare(propertyBag, value, null) == 0  && TypedCompare(propertyBag, "ControlType", 3) == 0 
				&& TypedCompare (propertyBag, "IsEnumerated", true) != 0)
				return false;
			
			return true;
		}

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (
				TypedCompare(propertyBag, "ControlType", 3) == 0  &&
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
