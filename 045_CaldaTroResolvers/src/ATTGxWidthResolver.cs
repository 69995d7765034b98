/*
 * Uses the same read-only and visibility rules as the height resolver. It does not implement
 * IApplyResolver, so nothing here restricts it by ControlType.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers 
{
	internal sealed class ATTGxWidthResolver : ATTResourceResolverBase,
											   IReadOnlyResolver, IVisibleResolver
	{
		/// <summary>
		/// Returned by GetDependencies. It includes AutoResize, which IsReadOnly reads.
		/// </summary>
		private static string[] m_dependencies = new string[] { "AttType", "IsUserControl", "ControlType", "AutoResize" };

		#region IReadOnlyResolver Members
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			// Restricted if AutoResize==true
			if (TypedCompare(propertyBag, "AutoResize", true) == 0)
				return true;

			return false;
		}
		#endregion

		#region IVisibleResolver Members
		/// <summary>
		/// Six independent early exits; an item that avoids all of them is visible.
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
