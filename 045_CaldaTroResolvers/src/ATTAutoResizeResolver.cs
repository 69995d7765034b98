/*
 * Defines the AutoResize flag. It defaults to true and is hidden for AttType 7, 14, 93 and 92, for
 * user controls and for ControlType 999. There is no read-only, apply or value-list logic.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class ATTAutoResizeResolver : ATTResourceResolverBase,
												  IDefaultResolver, IVisibleResolver
	{
		private static string[] m_dependencies = new string[] { "AttType", "IsUserControl", "ControlType", "AttID" };

		#region IDefaultResolver Members
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// By default it is true
			value = true;
			return true;
		}
		#endregion

		#region IVisibleResolver Members
		/// <summary>
		/// The checks are independent early returns, so their order only decides which one stops
		/// first. An item that passes all six is visible.
		/// </summary>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "AttType", 7) == 0)
				return false;

			// Restricted for Audio
			if (TypedCompare(propertyBag, "AttType", 14) == 0)
				return false;

			// Restricted for User Controls
			if (TypedCompare(propertyBag, "IsUserControl", true) == 0)
				return false;

			// Restricted for Tables
			if (TypedCompare(propertyBag, "ControlType", 999) == 0)
				return false;

			if (TypedCompare(propertyBag, "AttType", 93) == 0)
				return false;

			// Restricted for picture
			if (TypedCompare(propertyBag, "AttType", 92) == 0)
				return false;

			return true;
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
