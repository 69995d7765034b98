/*
 * Makes its property apply only when ModelType is anything other than Design, with no default or
 * visibility rule.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class MODELReorgEnvironmentResolver : MODELResourceResolverBase, IApplyResolver
	{
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (Compare(propertyBag, "ModelType", "Design") != 0)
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
		/// Read by IsApplicable.
		/// </summary>
		private static string[] m_dependencies = new string[] {
			"ModelType"};
	}
}
