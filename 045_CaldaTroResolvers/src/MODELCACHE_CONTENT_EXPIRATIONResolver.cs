/*
 * Gives a design-model property the integer default 36 and makes it applicable only when ModelType
 * compares to "Design" with a zero result.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class MODELCACHE_CONTENT_EXPIRATIONResolver:MODELResourceResolverBase, IDefaultResolver, IApplyResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = 36;
			return true;
		}
		
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			return Compare(propertyBag, "ModelType", "Design") == 0;
		}
		
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		
		private static string[] m_dependencies = new string[]
		{
			"ModelType"
		};
	}
}
