/*
 * Marks a password property as applicable to ControlType 2 only. It depends on ControlType alone
 * and has no visibility or default rule.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class FORMSFCIsPasswordResolver : FORMSFCResourceResolverBase, IApplyResolver
	{
		private static string[] m_dependencies = { "ControlType" };

		#region IApplyResolver Members

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ControlType", 2) == 0)
				return true;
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
