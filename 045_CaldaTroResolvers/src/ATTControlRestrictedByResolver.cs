/*
 * Decides when this setting is shown and when it applies. It offers no default and no value list.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class ATTControlRestrictedByResolver : ATTResourceResolverBase,
														   IVisibleResolver,
														   IApplyResolver
	{
		private static string[] m_dependencies = new string[] { "DataSourceFrom", "ControlType", "EditAutocomplete", "InputType" };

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
		/// Applies when DataSourceFrom is "Attributes" with ControlType 4 or 7, or for ControlType
		/// 2 when EditAutocomplete or InputType is non-zero. In both cases UserMode must also be
		/// "1". Example: ControlType 2 with EditAutocomplete 0 and InputType 1 applies in UserMode
		/// "1".
		/// </summary>
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if ((TypedCompare(propertyBag, "DataSourceFrom", "Attributes") == 0) &&
				((TypedCompare(propertyBag, "ControlType", 4)==0)
				 ||
				 (TypedCompare(propertyBag, "ControlType", 7) == 0))
				||
				// Apply only for AutoComplete = OnEdit
				((TypedCompare(propertyBag, "ControlType", 2) == 0)
				 &&
				 ((TypedCompare(propertyBag, "EditAutocomplete", 0) != 0)
				  ||
				  (TypedCompare(propertyBag, "InputType", 0) != 0)))
				)
			{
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
