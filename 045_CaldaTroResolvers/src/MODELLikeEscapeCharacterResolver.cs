/*
 * Defaults its property to an empty string and makes it apply only when ModelType compares equal
 * to Design.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class MODELLikeEscapeCharacterResolver : MODELResourceResolverBase, IDefaultResolver, IApplyResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "";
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
		/// ModelType is the only input, read by IsApplicable.
		/// </summary>
		private static string[] m_dependencies = new string[] {
			"ModelType"};
	}
}
