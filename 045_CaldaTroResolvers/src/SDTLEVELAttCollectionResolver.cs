/*
 * Supplies the rules for the SDTLEVEL AttCollection boolean. It defaults to false and becomes
 * read-only from two context values. It is visible only for SDT item objects and refuses true on
 * attribute objects. The factory registers it under the AttCollection key beside separate custom
 * default, valid and read-only resolvers.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class SDTLEVELAttCollectionResolver : SDTLEVELResourceResolverBase,
														  IDefaultResolver,
														  IReadOnlyResolver,
														  IValidResolver,
														  IVisibleResolver
	{
		#region Implementation of IDefaultResolver

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = false;
			return true;
		}

		#endregion Implementation of IDefaultResolver

		#region Implementation of IReadOnlyResolver

		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			// Both checks read the context rather than the bag; these two names are the ones the
			// factory's context resolver lists as its dependencies.
			if (CompareFromContext(propertyBag, "AttEditReadonly", "-1") == 0)
				return true;
			if (TypedCompareFromContext(propertyBag, "IsStandardVariable", true) == 0)
				return true;
			return false;
		}

		#endregion Implementation of IReadOnlyResolver

		#region Implementation of IVisibleResolver

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "OBJ_TYPE", "id_OTYPE_ATT") != 0 &&
				TypedCompare(propertyBag, "OBJ_TYPE", "id_OTYPE_SDT") == 0)
				return true;

			return false;
		}

		#endregion Implementation of IVisibleResolver

		#region Implementation of IValidResolver

		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			// True is refused only when OBJ_TYPE is the attribute code; false always passes this
			// check.
			if (TypedCompare(propertyBag, value, true) == 0 &&
				TypedCompare(propertyBag, "OBJ_TYPE", "id_OTYPE_ATT") == 0)
				return false;

			return true;
		}

		#endregion Implementation of IValidResolver

		#region Implementation of IDependenciesResolver

		private static string[] m_dependencies = new string[] { "DomainKey", "OBJ_TYPE" };

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion Implementation of IDependenciesResolver
	}
}
