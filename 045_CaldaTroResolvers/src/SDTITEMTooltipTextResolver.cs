/*
 * Decides when a tooltip text property is shown, hiding it for some AttType and ControlType values
 * and for user controls.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class SDTITEMTooltipTextResolver : SDTITEMResourceResolverBase, IVisibleResolver
	{
		/// <summary>
		/// Lists the three properties that IsVisible reads.
		/// </summary>
		private static string[] m_dependencies = new string[] { "AttType", "IsUserControl", "ControlType" };

		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// The first matching check returns false; if none match, the property is visible.
			if (TypedCompare(propertyBag, "AttType", 7) == 0)
				return false;
			if (TypedCompare(propertyBag, "AttType", 14) == 0)
				return false;
			if (TypedCompare(propertyBag, "IsUserControl", true) == 0)
				return false;
			if (TypedCompare(propertyBag, "ControlType", 999) == 0)
				return false;
			if (TypedCompare(propertyBag, "AttType", 14) == 0)
				return false;
			return true;
		}

		#endregion

		public override string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
