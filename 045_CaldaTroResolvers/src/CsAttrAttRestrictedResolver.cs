/*
 * Shows the enumerated-values property only for id_OTYPE_DOM objects and makes it read-only when
 * HAS_DOMAIN matches true. The enum and control-type compatibility flags are never visible and
 * both default to false.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class ATTIDEnumDefinedValuesResolver : ATTResourceResolverBase, IReadOnlyResolver, IVisibleResolver
	{
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			// Read-only exactly when HAS_DOMAIN matches true; any other HAS_DOMAIN value leaves
			// the values editable.
			return (TypedCompare(propertyBag, "HAS_DOMAIN", true) == 0);
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			return (TypedCompare(propertyBag, "OBJ_TYPE", "id_OTYPE_DOM") == 0);
		}

		private static string[] m_dependencies = { "AttID", "OBJ_TYPE", "HAS_DOMAIN" };

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
	internal sealed class ATTEnumCompatibilityResolver : ATTResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// Defaults to false, the same as the control-type compatibility flag below.
			value = false;
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}

		public string[] GetDependencies()
		{
			return null;
		}
	}
	internal sealed class ATTControlTypeCompatibilityResolver : ATTResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = false;
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}

		public string[] GetDependencies()
		{
			return null;
		}
	}
}
