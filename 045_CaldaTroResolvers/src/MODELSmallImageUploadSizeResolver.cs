/*
 * Gives the string default "320x320" to a property that applies only when ModelType compares to
 * "Design" with a zero result, and declares ModelType as its one dependency.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class MODELSmallImageUploadSizeResolver:MODELResourceResolverBase, IDefaultResolver, IApplyResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "320x320";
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
