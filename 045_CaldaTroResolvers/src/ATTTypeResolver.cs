/*
 * Hidden property with the fixed default "NUMERIC". It is locked when the context value
 * AttEditReadonly compares equal to "-1" or when IS_SUBTYPE, HAS_DOMAIN or IsStandardVariable is
 * true.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class ATTTypeResolver : ATTResourceResolverBase, IDefaultResolver, IReadOnlyResolver, IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// This string lacks the "DT_" prefix used by the OBJ_DATATYPE codes.
			value = "NUMERIC";
			return true;
		}

		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			// The first matching test returns true, so the result is the OR of all four.
			if (CompareFromContext(propertyBag, "AttEditReadonly", "-1") == 0)
				return true;
			if (TypedCompare(propertyBag, "IS_SUBTYPE", true) == 0)
				return true;
			if (TypedCompare(propertyBag, "HAS_DOMAIN", true) == 0)
				return true;
			if (TypedCompare(propertyBag, "IsStandardVariable", true) == 0)
				return true;
			return false;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}

		/// <summary>
		/// A static array shared across calls.
		/// </summary>
		static private string[] m_dependencies = new string[] { "DomainKey", "VarBasedOn", "IS_SUBTYPE", "HAS_DOMAIN", "IsStandardVariable" };
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	} //ATTTypeResolver
} //CaldaTro.Resolvers
