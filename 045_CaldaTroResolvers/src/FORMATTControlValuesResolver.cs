using Jalnora.Common.Properties;
using CaldaTro.Common;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Parts.SDT;
using CaldaTro.Common.Resources;
using CaldaTro.Common.Objects;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Resolver for a control's fixed item values; they are read-only for enumerated attributes.
	/// </summary>
	internal sealed class FORMATTControlValuesResolver : FORMATTResourceResolverBase, IReadOnlyResolver, IVisibleResolver, IApplyResolver
	{
		#region Resolver fields
		private static string[] m_dependencies = new string[] { StandardProperties.FormType,
																Resources.FORMATTPropertyNameControlType,
																PropertyNames.ATTRIBUTE_TYPE,
																PropertyNames.IS_USER_CONTROL,
																PropertyNames.IS_USER_CONTROL_WITH_FIXED_VALUES,
															    PropertyNames.DATA_SOURCE_FROM  };
		#endregion

		#region Editable values
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			// IS_ENUMERATED is read from the context, not from the bag.
			if (TypedCompareFromContext(propertyBag, PropertyNames.IS_ENUMERATED, true) == 0 )
			{
				return true;
			}
			return false;
		}
		#endregion;

		#region Visible values

		/// <summary>
		/// Determines whether property should be visible.
		/// </summary>
		/// <param name="propertyBag">Property bag that contains property</param>
		/// <returns>True if property should be visible in property browser, otherwise False.</returns>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if ((TypedCompareFromContext(propertyBag, PropertyNames.USER_MODE, (int)eFORMATUserMode.LAYOUT) != 0) || (TypedCompare(propertyBag, StandardProperties.FormType, FormTypes.TEXT) == 0) )
			{
				return false;
			}
			// A user control without fixed values has no value list to show.
			if ((TypedCompare(propertyBag, PropertyNames.IS_USER_CONTROL_WITH_FIXED_VALUES, false) == 0) && TypedCompare(propertyBag, PropertyNames.IS_USER_CONTROL, true) == 0 )
			{
				return false;
			}			
			// With fixed values, the list is shown only when the data source is Values; Attributes
			// or Data provider hide it.
			if ((TypedCompare(propertyBag, PropertyNames.IS_USER_CONTROL_WITH_FIXED_VALUES, true) == 0) && (TypedCompare(propertyBag, PropertyNames.DATA_SOURCE_FROM, FORMATTDataSourceFrom.VALUES) != 0 )) 
			{
				return false;
			}
			// By default return true
			return true;
		}
		#endregion

		

		#region Apply values
		/// <summary>
		/// Determines whether property should be enabled.
		/// </summary>
		/// <param name="propertyBag">Property bag that contains property</param>
		/// <returns>True if property should be enabled, otherwise False.</returns>
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// && binds tighter than ||, so this reads as (combo box, list box or radio button, in
			// layout mode, attribute not BLOB) or IS_USER_CONTROL is true. A user control is
			// therefore enabled even outside layout mode.
			if ((TypedCompare(propertyBag, Resources.FORMATTPropertyNameControlType, (int)ControlType.COMBO_BOX) == 0 ||
				TypedCompare(propertyBag, Resources.FORMATTPropertyNameControlType, (int)ControlType.LIST_BOX) == 0 ||
				TypedCompare(propertyBag, Resources.FORMATTPropertyNameControlType, (int)ControlType.RADIO_BUTTON) == 0) && 
				TypedCompareFromContext(propertyBag, PropertyNames.USER_MODE, (int)eFORMATUserMode.LAYOUT) == 0 && 
				TypedCompare(propertyBag, PropertyNames.ATTRIBUTE_TYPE, (int)eDBType.BLOB) != 0 ||
				TypedCompare(propertyBag, PropertyNames.IS_USER_CONTROL, true) == 0)
			{
				return true;
			}
			return false;
		}
		#endregion
		
		#region Dependences

		/// <summary>
		/// Gets dependences that could change resolver class instance's behavior.
		/// </summary>		
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		#endregion
	}
}
