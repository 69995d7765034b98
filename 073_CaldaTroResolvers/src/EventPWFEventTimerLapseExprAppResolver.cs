/*
 * Shows the lapse-expression procedure property only when PWFEventTimerLapseExprType holds "P";
 * with that type's default "R" it stays hidden, and the type is its sole dependency.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class EventPWFEventTimerLapseExprAppResolver : EventResourceResolverBase, IVisibleResolver
	{
		private static string[] m_dependencies = new string[] { "PWFEventTimerLapseExprType" };

		#region IVisibleResolver Members
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "PWFEventTimerLapseExprType", "P") != 0)
				return false;

			return true;
		}
		#endregion

		#region IResolver Members
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		#endregion
	}
}
