/*
 * Defaults its property to false and shows it only when ModelType compares equal to Design.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class MODELidMULTITENANTResolver : MODELResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = false;
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (Compare(propertyBag, "ModelType", "Design") != 0)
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
		/// Listed because IsVisible reads ModelType.
		/// </summary>
		private static string[] m_dependencies = new string[] {
			"ModelType"};
	}
}
