/*
 * Defaults its property to true and shows it only when ModelType is anything other than Design.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class MODELSynchronizeWikiResolver : MODELResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = true;
			return true;
		}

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
		/// The single input that IsVisible reads.
		/// </summary>
		private static string[] m_dependencies = new string[] {
			"ModelType"};
	}
}
