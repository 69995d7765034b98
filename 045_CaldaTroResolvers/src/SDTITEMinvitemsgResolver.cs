/*
 * Decides when the invitemsg property is shown and whether it applies at all, using AttType,
 * user-control and ControlType checks.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class SDTITEMinvitemsgResolver : SDTITEMResourceResolverBase, IVisibleResolver, IApplyResolver
	{
		private static string[] m_dependencies = new string[] { "AttType", "IsUserControl", "ControlType" };

		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Visibility returns false at the first matching check; otherwise the property is
			// shown.
			if (TypedCompare(propertyBag, "AttType", 7) == 0)
				return false;
			if (TypedCompare(propertyBag, "AttType", 14) == 0)
				return false;
			if (TypedCompare(propertyBag, "IsUserControl", true) == 0)
				return false;
			if (TypedCompare(propertyBag, "ControlType", 999) == 0)
				return false;

			if (TypedCompare(propertyBag, "AttType", 93) == 0)
				return false;
			if (TypedCompare(propertyBag, "AttType", 92) == 0)
				return false;

			return true;
		}

		#endregion

		#region IApplyResolver Members

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// Applicability is separate from visibility. AttType 6, 14 or 7 makes the property
			// inapplicable, while visibility excludes 7, 14, 93 and 92 but not 6.
			if (TypedCompare(propertyBag, "AttType", 6) != 0 && TypedCompare(propertyBag, "AttType", 14) != 0 && TypedCompare(propertyBag, "AttType", 7) != 0)
				return true;
			else
				return false;
		}

		#endregion

		public override string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
