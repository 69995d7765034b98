using Jalnora.Common.Properties;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Visibility rule for the is-user-control property; it supplies no default, validation or
	/// value list.
	/// </summary>
	internal sealed class FORMATTIsUserControlResolver : FORMATTResourceResolverBase, IVisibleResolver
	{
	#region Resolver fields

		/// <summary>
		/// Only FormType is listed; USER_MODE is read through TypedCompareFromContext, not from the
		/// bag.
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
}
