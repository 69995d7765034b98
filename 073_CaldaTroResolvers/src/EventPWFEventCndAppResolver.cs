/*
 * Shows this event property only when PWFEventCndType holds "P", the Procedure code in the
 * condition-type list, and declares that type as its one dependency.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class EventPWFEventCndAppResolver : EventResourceResolverBase, IVisibleResolver
	{
		private static string[] m_dependencies = new string[] { "PWFEventCndType" };

		#region IVisibleResolver Members
		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Any other type, including the default "R", hides it.
			if (TypedCompare(propertyBag, "PWFEventCndType", "P") != 0)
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
