/*
 * Describes the string property GAMEXOProperties.count, which applies only when UserMode is 0, the
 * opposite of the form-control resolvers above that require 1. It is read-only for a standard
 * variable. It is hidden for FormType "Text", for ControlType 2, 3, 1 or 20, and for user
 * controls.
 */
using System.Drawing.Design;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	[GxResolver("GAMEXOProperties.count", typeof(string))]
	internal sealed class EXOPROPcountResolver : EXOPROPResourceResolverBase, IReadOnlyResolver, IVisibleResolver, IApplyResolver
	{

		public bool IsReadOnly(IPropertyBag propertyBag)
		{

			// IsStandardVariable is read from context and is not in m_dependencies.
			if (TypedCompareFromContext(propertyBag, "IsStandardVariable", true) == 0)
				return true;
			else
				return false;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Here visibility needs UserMode 0, matching IsApplicable below.
			if (TypedCompare(propertyBag, "UserMode", 0) != 0 ||
				TypedCompareFromContext(propertyBag, "FormType", "Text") == 0)
				return false;

			if (TypedCompare(propertyBag, "ControlType", 2) == 0 || TypedCompare(propertyBag, "ControlType", 3) == 0 ||
				TypedCompare(propertyBag, "ControlType", 1) == 0 || TypedCompare(propertyBag, "ControlType", 20) == 0)
				return false;

			if (TypedCompare(propertyBag, "IsUserControl", true) == 0)
				return false;

			return true;
		}

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "UserMode", 0) == 0)
			{
				return true;
			}
			else
			{
				return false;
			}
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
