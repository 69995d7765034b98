using Jalnora.Common.Properties;
using CaldaTro.Common;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Parts.SDT;
using CaldaTro.Common.Resources;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Resolver for the data provider field that supplies item values.
	/// </summary>
	internal sealed class FORMATTDPItemValuesFieldSpecifierResolver : FORMATTResourceResolverBase, IValidResolver, IVisibleResolver, IApplyResolver
	{
		#region Resolver fields
		private static string[] m_dependencies = new string[] { StandardProperties.FormType ,
																PropertyNames.DATA_SOURCE_FROM,
																PropertyNames.IS_USER_CONTROL_WITH_DYNAMIC_VALUES,
																Resources.FORMATTPropertyNameControlType};
		#endregion

		#region Visible values

		/// <summary>
		/// Determines whether property should be visible.
		/// </summary>
		/// <param name="propertyBag">Property bag that contains property</param>
		/// <returns>True if property should be visible in property browser, otherwise False.</returns>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if ((TypedCompareFromContext(propertyBag, PropertyNames.USER_MODE, (int)eFORMATUserMode.LAYOUT) != 0) || (TypedCompare(propertyBag, StandardProperties.FormType, FormTypes.TEXT) == 0))
			{
				return false;
			}
			// By default return true
			return true;
		}
		#endregion

		#region Valid values

		/// <summary>
		/// Determines whether property value is valid.
		/// </summary>
		/// <param name="propertyBag">Property bag that requests validation</param>
		/// <param name="value">Value to be validated</param>
		/// <returns>True if the value is allowed for property; otherwise False.</returns>
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			// Null and empty strings are both rejected, so the field name cannot be left blank.
			if (Compare(propertyBag, value, null) == 0)
			{
				return false;
			}
			if (TypedCompare(propertyBag, value, string.Empty) == 0)
			{
				return false;
			}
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
			// Enabled only when the source is Data provider, the control has dynamic values (flag
			// set, or a dynamic combo or list box) and the context is in layout mode. Unlike the
			// item values field, an Edit control never enables it.
			if (TypedCompare( propertyBag, PropertyNames.DATA_SOURCE_FROM, FORMATTDataSourceFrom.DATA_PROVIDER) == 0)
			{
				if (TypedCompare( propertyBag, PropertyNames.IS_USER_CONTROL_WITH_DYNAMIC_VALUES, true) == 0 ||
				TypedCompare( propertyBag, Resources.FORMATTPropertyNameControlType, (int)ControlType.DYNAMIC_COMBO_BOX) == 0 ||
                TypedCompare( propertyBag, Resources.FORMATTPropertyNameControlType, (int)ControlType.DYNAMIC_LIST_BOX) == 0 )
				{
					if (TypedCompareFromContext(propertyBag, PropertyNames.USER_MODE, (int)eFORMATUserMode.LAYOUT) == 0)
					{
						// By default return true
						return true;
					}
				}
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
