/*
 * Defaults its property to false and makes it apply only when ModelType compares equal to Design.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class MODELEnableIntegratedSecurityResolver : MODELResourceResolverBase, IDefaultResolver, IApplyResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// A boxed bool, not a string.
			value = false;
			return true;
		}

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (Compare(propertyBag, "ModelType", "Design") == 0)
			{
				return true;
			}
			return false;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		/// <summary>
		/// Names ModelType, the one property IsApplicable reads.
		/// </summary>
		private static string[] m_dependencies = new string[] {
			"ModelType"};
	}
}
