using Jalnora.Common.Properties;
using CaldaTro.Common;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Parts.SDT;
using CaldaTro.Common.Resources;
using CaldaTro.Common.Objects;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Resolver for the data provider setting, which is enabled only when items come from a data
	/// provider.
	/// </summary>
	internal sealed class FORMATTDataProviderResolver : FORMATTResourceResolverBase, IValidResolver, IVisibleResolver, IApplyResolver
	{
		#region Resolver fields
		/// <summary>
		/// DATA_SOURCE_FROM is listed because the enabling rule reads it.
		/// </summary>
		private static string[] m_dependencies = new string[] { StandardProperties.FormType , PropertyNames.DATA_SOURCE_FROM};
		#endregion

		#region Visible values

		/// <summary>
		/// Determines whether property should be visible.
		/// </summary>
		/// <param name="propertyBag">Property bag that contains property</param>
		/// <returns>True if property should be visible in property browser, otherwise False.</returns>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if ((TypedCompareFromContext(propertyBag, PropertyNames.USER_MODE, (int)eFORMATUserMode.LAYOUT) != 0 )|| (TypedCompare(propertyBag, StandardProperties.FormType, FormTypes.TEXT) == 0))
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
			// A null provider is rejected; any other value passes.
			if (Compare(propertyBag, value, null) == 0)
			{
				return false;
			}
			if ( Compare(propertyBag, value, null) == 0  )
			{
				return false;
			}return true;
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
			// Enabled only when the data source is Data provider and the context is in layout
			// mode. Otherwise the property stays visible but is not enabled.
			if (TypedCompare( propertyBag, PropertyNames.DATA_SOURCE_FROM, FORMATTDataSourceFrom.DATA_PROVIDER) == 0 && 
				TypedCompareFromContext(propertyBag, PropertyNames.USER_MODE, (int)eFORMATUserMode.LAYOUT) == 0)
			{
				// By default return true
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
