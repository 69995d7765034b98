/*
 * Keeps its property hidden at all times and makes it apply only when ModelType is anything other
 * than Design.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class MODELDefaultEnvironmentResolver : MODELResourceResolverBase, IVisibleResolver, IApplyResolver
	{
		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}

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
		/// ModelType is listed because IsApplicable reads it.
		/// </summary>
		private static string[] m_dependencies = new string[] {
			"ModelType"};
	}
}
