/*
 * Defaults its property to the string 0000 and makes it apply only when ModelType is anything
 * other than Design.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class MODELStorageTimeZoneResolver : MODELResourceResolverBase, IDefaultResolver, IApplyResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "0000";
			return true;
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
