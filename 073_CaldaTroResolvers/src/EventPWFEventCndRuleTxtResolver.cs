/*
 * Gives the conditional rule text an empty-string default and shows it only when PWFEventCndType
 * is "R", the Rule code that is also that type's default.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class EventPWFEventCndRuleTxtResolver : EventResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		/// <summary>
		/// Lists PWFEventCndRule as well, although IsVisible reads only PWFEventCndType.
		/// </summary>
		private static string[] m_dependencies = new string[] { "PWFEventCndRule", "PWFEventCndType" };
		#region IDefaultResolver Members
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// Returning true marks the default as supplied.
			value = "";
			return true;
		}
		#endregion

		#region IVisibleResolver Members
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "PWFEventCndType", "R") != 0)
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
