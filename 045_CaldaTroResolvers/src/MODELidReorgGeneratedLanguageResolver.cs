/*
 * Keeps its property hidden at all times but makes it apply only when ModelType compares equal to
 * Prototype.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class MODELidReorgGeneratedLanguageResolver : MODELResourceResolverBase, IVisibleResolver, IApplyResolver
	{
		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}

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
		/// Read by IsApplicable; IsVisible reads nothing.
		/// </summary>
		private static string[] m_dependencies = new string[] {
			"ModelType"};
	}
}
