/*
 * Describes a string property that starts empty, is read-only for every property bag, and applies
 * only when ModelType compares to "Design" with a zero result.
 */
using System;

using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class MODELRemoteVersionResolver:MODELResourceResolverBase, IDefaultResolver, IReadOnlyResolver, IApplyResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = String.Empty;
			return true;
		}
		
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			return true;
		}
		
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// ModelType appears in m_dependencies because this check reads it.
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
