/*
 * Boolean property that defaults to false, is locked under the usual four conditions, and is
 * visible only for DT_NUMERIC.
 */
using System;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class ATTSignedResolver : ATTResourceResolverBase, IDefaultResolver, IReadOnlyResolver, IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// A boxed bool. Returning true reports that the default applies in every case.
			value = false;
			return true;
		}

		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			// The first true condition returns, and later comparisons are skipped.
			if (TypedCompare(propertyBag, "IS_SUBTYPE", true) == 0)
				return true;
			if (TypedCompare(propertyBag, "HAS_DOMAIN", true) == 0)
				return true;
			if (CompareFromContext(propertyBag, "AttEditReadonly", "-1") == 0)
				return true;
			if (TypedCompare(propertyBag, "IsStandardVariable", true) == 0)
				return true;
			return false;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Every data type other than DT_NUMERIC, including an unmatched or missing one, hides
			// the property.
			if (TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_NUMERIC") != 0)
				return false;
			return true;
		}

		/// <summary>
		/// A shared static array.
		/// </summary>
		static private string[] m_dependencies = new string[] { "Type", "OBJ_DATATYPE", "IS_SUBTYPE", "HAS_DOMAIN", "IsStandardVariable" };
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	} //ATTSignedResolver
} //CaldaTro.Resolvers
