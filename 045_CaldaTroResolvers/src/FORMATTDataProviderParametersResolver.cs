using Jalnora.Common.Properties;
using CaldaTro.Common;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Parts.SDT;
using CaldaTro.Common.Resources;
using CaldaTro.Common.Objects;
using Jalnora.Architecture.Common.Descriptors;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Resolver for the data provider parameters. It implements no validation interface, only
	/// visibility and enabling.
	/// </summary>
	internal sealed class FORMATTDataProviderParametersResolver : FORMATTResourceResolverBase, IVisibleResolver, IApplyResolver
	{
		#region Resolver fields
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
			// Visible on every non-text form in layout mode, even when the source is not a data
			// provider; IsApplicable keeps it disabled then.
			if ((TypedCompareFromContext(propertyBag, PropertyNames.USER_MODE, (int)eFORMATUserMode.LAYOUT) != 0) || (TypedCompare(propertyBag, StandardProperties.FormType, FormTypes.TEXT) == 0))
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
			// Same enabling rule as the data provider property, so the two switch on and off
			// together.
			if (TypedCompare( propertyBag, PropertyNames.DATA_SOURCE_FROM, FORMATTDataSourceFrom.DATA_PROVIDER) == 0 && 
				TypedCompareFromContext(propertyBag, PropertyNames.USER_MODE, (int)eFORMATUserMode.LAYOUT) == 0 )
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
