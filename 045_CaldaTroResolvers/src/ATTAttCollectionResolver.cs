/*
 * Sets the rules for an attribute's collection flag: it defaults to false and is hidden for
 * id_OTYPE_ATT objects. It becomes read-only when the context value AttEditReadonly is -1 or
 * IsStandardVariable matches true.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class ATTAttCollectionResolver : ATTResourceResolverBase, IDefaultResolver, IReadOnlyResolver, IValidResolver, IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = false;
			return true;
		}

		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			if (CompareFromContext(propertyBag, "AttEditReadonly", "-1") == 0)
			{
				return true;
			}
			if (TypedCompare(propertyBag, "IsStandardVariable", true) == 0)
			{
				return true;
			}
			return false;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			return TypedCompare(propertyBag, "OBJ_TYPE", "id_OTYPE_ATT") != 0;
		}

		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			// Only the value true is rejected, and only for id_OTYPE_ATT objects; false or any
			// other value passes.
			if (TypedCompare(propertyBag, value, true) == 0)
			{
				if (TypedCompare(propertyBag, "OBJ_TYPE", "id_OTYPE_ATT") == 0)
					return false;
			}
			return true;
		}

		private static string[] m_dependencies = { "DomainKey", "IsStandardVariable", "OBJ_TYPE" };
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
