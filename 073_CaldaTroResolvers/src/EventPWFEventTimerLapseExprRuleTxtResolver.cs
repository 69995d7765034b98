/*
 * Supplies the lapse rule text with an empty-string default and a visibility that follows the
 * lapse expression type. In the factory this resolver is registered beside a custom default
 * resolver and an after-set handler under the same key.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Resolver para 'PWFEventTimerLapseExprRuleTxt' que es visible cuando el 'PWFEventTimerLapseExprType' 
	/// es 'R'
	/// </summary>
	internal sealed class EventPWFEventTimerLapseExprRuleTxtResolver : EventResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		/// <summary>
		/// PWFEventTimerLapseExprRule is listed although IsVisible reads only the type.
		/// </summary>
		private static string[] m_dependencies = new string[] { "PWFEventTimerLapseExprRule", "PWFEventTimerLapseExprType" };

		#region IDefaultResolver Members
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "";
			return true;
		}
		#endregion

		#region IVisibleResolver Members
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "PWFEventTimerLapseExprType", "R") != 0)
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
