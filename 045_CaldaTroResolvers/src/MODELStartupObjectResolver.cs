/*
 * Shows its property only when ModelType is anything other than Design, setting no default or
 * applicability.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class MODELStartupObjectResolver : MODELResourceResolverBase, IVisibleResolver
	{
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (Compare(propertyBag, "ModelType", "Design") == 0)
			{
				return false;
			}
			return true;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		/// <summary>
		/// Read by IsVisible.
		/// </summary>
		private static string[] m_dependencies = new string[] {
			"ModelType"};
	}
}
