/*
 * Makes its property apply only when ModelType compares equal to Prototype, adding no default,
 * visibility or value list.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class MODELGeneratedLanguageResolver : MODELResourceResolverBase, IApplyResolver
	{
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (Compare(propertyBag, "ModelType", "Prototype") == 0)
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
