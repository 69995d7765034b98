/*
 * Controls the GxHeight setting. It is locked while AutoResize is true. It is hidden for the same
 * AttType, user-control and ControlType 999 cases as AutoResize. It applies to every ControlType
 * except 0 and 4.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class ATTGxHeightResolver : ATTResourceResolverBase,
												 IReadOnlyResolver, IVisibleResolver,
												 IApplyResolver
	{
		private static string[] m_dependencies = new string[] { "AttType", "IsUserControl", "ControlType", "AutoResize" };

		#region IReadOnlyResolver Members
		/// <summary>
		/// Locked whenever AutoResize compares equal to true; any other value leaves it editable.
		/// </summary>
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			// Restricted if AutoResize==true
			if (TypedCompare(propertyBag, "AutoResize", true) == 0)
				return true;

			return false;
		}
		#endregion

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

			if (TypedCompare(propertyBag, "AttType", 93) == 0)
				return false;

			// Restricted for picture
			if (TypedCompare(propertyBag, "AttType", 92) == 0)
				return false;

			return true;
		}
		#endregion

		#region IApplyResolver Members
		/// <summary>
		/// Both codes must fail to match for a true result. ControlType 0 or 4 yields false; any
		/// other code, for example 2, yields true.
		/// </summary>
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// Restricted for non-multi line
			if (TypedCompare(propertyBag, "ControlType", 0) != 0 && //Grid
				TypedCompare(propertyBag, "ControlType", 4) != 0) //Combobox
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
