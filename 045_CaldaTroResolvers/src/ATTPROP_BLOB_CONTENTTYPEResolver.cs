/*
 * Hides the setting for AttType 7 and 14, for user controls and for ControlType 999. It applies
 * only when AttType is 14.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class ATTPROP_BLOB_CONTENTTYPEResolver : ATTResourceResolverBase,
															 IVisibleResolver,
															 IApplyResolver
	{
		/// <summary>
		/// Shared static list handed out unchanged by GetDependencies.
		/// </summary>
		private static string[] m_dependencies = new string[] { "AttType", "IsUserControl", "ControlType", "AttID" };

		#region IVisibleResolver Members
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

			// Restricted for User Controls
			if (TypedCompare(propertyBag, "IsUserControl", true) == 0)
				return false;

			return true;
		}
		#endregion

		#region IApplyResolver Members
		/// <summary>
		/// Depends on AttType alone; every other code, including 7, returns false.
		/// </summary>
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "AttType", 14) == 0)
				return true;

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
