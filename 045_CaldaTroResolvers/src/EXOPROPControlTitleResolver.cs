/*
 * Describes the string property GAMEXOProperties.ControlTitle, which applies with UserMode 1 to
 * ControlType 3 or 1.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	[GxResolver("GAMEXOProperties.ControlTitle", typeof(string))]
	internal sealed class EXOPROPControlTitleResolver : EXOPROPResourceResolverBase, 
        IVisibleResolver, IApplyResolver
	{
  		public bool IsVisible(IPropertyBag propertyBag)
		{
            if (TypedCompare(propertyBag, "UserMode", 1) != 0 ||
				TypedCompareFromContext(propertyBag, "FormType", "Text") == 0)
				return false;
           
            // User controls are hidden here even though IsApplicable does not check IsUserControl,
            // so a user control of ControlType 3 applies but is not shown.
            if (TypedCompare(propertyBag, "IsUserControl", true) == 0)
                 return false;

            return true;
		}

		public bool IsApplicable(IPropertyBag propertyBag)
		{
            if (TypedCompare(propertyBag, "ControlType", 3) == 0 || TypedCompare(propertyBag, "ControlType", 1) == 0)
            {
					if (TypedCompare(propertyBag, "UserMode", 1) == 0)
						return true;

            }
			return false;
		}

		/// <summary>
		/// Includes IsUserControl because IsVisible reads it.
		/// </summary>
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
