using Jalnora.Common.Properties;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Visibility rule for the flag marking a user control with fixed values. The data source,
	/// control values and sort-description resolvers read this flag to decide what they enable.
	/// </summary>
	internal sealed class FORMATTIsUserControlWithFixedValuesResolver : FORMATTResourceResolverBase, IVisibleResolver
	{
	#region Resolver fields

		/// <summary>
		/// Listing FormType makes visibility re-evaluate when the form type changes, since text
		/// forms hide the property.
		/// </summary>
		private static string[] m_dependencies = new string[] { StandardProperties.FormType };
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

	/// <summary>
	/// Same visibility rule for the flag marking a user control with dynamic values. The data
	/// source, item values, item description, field specifier and sort-description resolvers read
	/// it.
	/// </summary>
	internal sealed class FORMATTIsUserControlWithDynamicValuesResolver : FORMATTResourceResolverBase, IVisibleResolver
	{
		#region Resolver fields

		private static string[] m_dependencies = new string[] { StandardProperties.FormType };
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

	/// <summary>
	/// Same visibility rule for the flag marking a user control with custom values.
	/// </summary>
	internal sealed class FORMATTIsUserControlWithCustomValuesResolver : FORMATTResourceResolverBase, IVisibleResolver
	{
		#region Resolver fields

		private static string[] m_dependencies = new string[] { StandardProperties.FormType };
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
