using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Types;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// ControlWhere is shown and applied depending on the control type, the data source and the
	/// user control flags.
	/// </summary>
	internal sealed class FORMSFLControlWhereResolver : FORMSFLResourceResolverBase, IApplyResolver, IVisibleResolver
	{
		#region IVisibleResolver Members
		/// <summary>
		/// It is hidden only for a user control without dynamic values; any other combination shows
		/// it.
		/// </summary>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			return !(0 == TypedCompareFromContext(propertyBag, "IsUserControlWithDynamicValues", false) && 
					0 == TypedCompareFromContext(propertyBag, "IsUserControl", true)); //always visible if it is not a UserControl with Dynamic Values...
		}
		#endregion
		#region IApplyResolver Members
		/// <summary>
		/// Language mode is always required. Then one of three branches must hold: the object class
		/// is not Table; or the control is a radio button, a radio group or a dynamic-values user
		/// control whose data comes from Attributes; or it is a check box with autocomplete on or
		/// an input type other than select.
		/// </summary>
		public bool IsApplicable(IPropertyBag propertyBag)
		{
            return 0 == TypedCompareFromContext(propertyBag, "UserMode", UserMode.Language) //Applyable in the Language designer
                && (   0 != TypedCompare(propertyBag, "GxObjClass", GxObjClass.Table)       //applyable if object is not a table
                        //or if it is a radio button, a radio group or a user control with dynamic values taken from attributes
                        || (   0 == TypedCompareFromContext(propertyBag, "ControlType", GxWebControlTypes.RadioButton)
                            || 0 == TypedCompareFromContext(propertyBag, "ControlType", GxWebControlTypes.RadioGroup)
                            || 0 == TypedCompareFromContext(propertyBag, "IsUserControlWithDynamicValues", true)
                            ) && 0 == TypedCompareFromContext(propertyBag, "DataSourceFrom", "Attributes")
                        //or if object is a check box
					    || 0 == TypedCompareFromContext(propertyBag, "ControlType", GxWebControlTypes.CheckBox)
							&& (0 != TypedCompareFromContext(propertyBag, "EditAutocomplete", GxWebEditAutocompleteDefaultInputType.NO_AUTOCOMPLETE)
							|| 0 != TypedCompareFromContext(propertyBag, "InputType", GxWebInputType.SELECT))
                    );
		}
		#endregion
		#region IResolver Members
		/// <summary>
		/// AttID and GxObjClass are listed so that changes to them trigger a fresh evaluation.
		/// </summary>
		static string[] m_dependencies = new string[] { "AttID", "GxObjClass" };
		public string[] GetDependencies() { return m_dependencies; }
		#endregion
	}
}
