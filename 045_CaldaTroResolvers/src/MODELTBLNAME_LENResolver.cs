/*
 * Supplies a fixed default of 30 for its property and makes the property apply only when ModelType
 * compares equal to Design.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class MODELTBLNAME_LENResolver : MODELResourceResolverBase, IDefaultResolver, IApplyResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = 30;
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
		/// ModelType is listed because IsApplicable reads it.
		/// </summary>
		private static string[] m_dependencies = new string[] {
			"ModelType"};
	}
}
