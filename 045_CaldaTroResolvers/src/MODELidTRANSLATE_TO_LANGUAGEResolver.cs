/*
 * Shows its property unless ModelType is Design and makes it apply only when TranslationType
 * compares equal to Static.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class MODELidTRANSLATE_TO_LANGUAGEResolver : MODELResourceResolverBase, IVisibleResolver, IApplyResolver
	{
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (Compare(propertyBag, "ModelType", "Design") == 0)
			{
				return false;
			}
			return true;
		}

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "TranslationType", "Static") == 0)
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
		/// Lists TranslationType for IsApplicable and ModelType for IsVisible.
		/// </summary>
		private static string[] m_dependencies = new string[] {
			"TranslationType", "ModelType"};
	}
}
