/*
 * Decides the default, editability, visibility and validity of AttCollection from the bag's own
 * values and from context values. Its default is false. It becomes read-only when the context
 * AttEditReadonly equals "-1" or IsStandardVariable is true. It is shown only when the context
 * OBJ_TYPE is id_OTYPE_SDT, because an id_OTYPE_ATT value or any other type makes IsVisible return
 * false.
 */
using CaldaTro.Common.Objects;
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class HTMLATTAttCollectionResolver : HTMLATTResourceResolverBase,
		IDefaultResolver,
		IReadOnlyResolver,
		IValidResolver,
		IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = false;
			return true;
		}

		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			if (this.CompareFromContext(propertyBag, "AttEditReadonly", "-1") == 0)
				return true;
			if (this.TypedCompare(propertyBag, "IsStandardVariable", true) == 0)
				return true;
			return false;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (((this.TypedCompareFromContext(propertyBag, "OBJ_TYPE", "id_OTYPE_ATT") == 0) 
						|| (this.TypedCompareFromContext(propertyBag, "OBJ_TYPE", "id_OTYPE_SDT") != 0)))
				return false;
			return true;
		}

		/// <summary>
		/// Only true is rejected, and only for attributes: true with OBJ_TYPE id_OTYPE_ATT fails,
		/// while true with id_OTYPE_SDT passes, and false always passes.
		/// </summary>
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			if ((this.TypedCompare(propertyBag, value, true) == 0)
						&& (this.TypedCompareFromContext(propertyBag, "OBJ_TYPE", "id_OTYPE_ATT") == 0))
				return false;
			return true;
		}
		/// <summary>
		/// IsStandardVariable is one of these dependencies and feeds IsReadOnly; OBJ_TYPE and
		/// AttEditReadonly come from context and are not listed.
		/// </summary>
		private static string[] m_dependencies = new string[] {"DomainKey", "IsStandardVariable"};

		public string[] GetDependencies()
		{
			return m_dependencies;
		}				
	}
}
