/*
 * Hidden, always read-only property whose default is the boolean false, and which declares
 * DomainKey as its single dependency.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class ATTAttEnumeratedDomainResolver : ATTResourceResolverBase, IDefaultResolver, IReadOnlyResolver, IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The value is a boxed bool, not a string, and true reports that a default was
			// supplied.
			value = false;
			return true;
		}

		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}

		static private string[] m_dependencies = new string[] { "DomainKey" };
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	} //ATTAttEnumeratedDomainResolver
} //CaldaTro.Resolvers
