/*
 * Answers default, read-only and visibility questions for the rectangle's alignment property. It
 * reads RPT_TEXT_MODE from the property bag and AttType from the context through comparison
 * helpers of RPT_RECTResourceResolverBase.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
    internal sealed class RPT_RECTRPT_ALIGNMENTResolver : RPT_RECTResourceResolverBase, IDefaultResolver, IReadOnlyResolver, IVisibleResolver
    {
		/// <summary>
		/// Lists RPT_TEXT_MODE, the one property that IsReadOnly reads.
		/// </summary>
		private static string[] m_dependencies = { "RPT_TEXT_MODE" };

		#region IDefaultResolver Members

		/// <summary>
		/// Always supplies "TopLeft" and returns true, so a default is reported for every property
		/// bag.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "TopLeft";
			return true;
		}

		#endregion

		#region IReadOnlyResolver Members

		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			// Alignment is read-only when comparing RPT_TEXT_MODE with true yields 0; any other
			// result leaves it editable.
			if (base.TypedCompare(propertyBag, "RPT_TEXT_MODE", true) == 0)
				return true;
			return false;
		}

		#endregion

		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (base.TypedCompareFromContext(propertyBag, "AttType", 45) == 0)
				return false;
			if (base.TypedCompare(propertyBag, "RPT_TEXT_MODE", true) == 0)
				return false;
			return false;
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
