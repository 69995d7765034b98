/*
 * Decides whether an item property is read-only or visible by comparing other properties in the
 * same bag. The field is locked for subtypes, items with a domain and standard variables, or when
 * the AttEditReadonly comparison matches "-1". It is shown only for the two variable-length
 * character data types.
 */
using System;

using Jalnora.Common.Helpers;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class SDTITEMAttAvgLenResolver : SDTITEMResourceResolverBase, IReadOnlyResolver, IVisibleResolver
	{
		/// <summary>
		/// The checks run in order and the first match returns true, so a bag that matches none of
		/// the four stays editable.
		/// </summary>
		public bool IsReadOnly(IPropertyBag propertyBag)		{
			if (TypedCompare(propertyBag, "IS_SUBTYPE", true) == 0)
			{
				return true;
			}
			if (TypedCompare(propertyBag, "HAS_DOMAIN", true) == 0)
			{
				return true;
			}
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

        public bool IsVisible(IPropertyBag propertyBag)		{
			// The field is hidden unless the data type equals one of these two codes. For example,
			// DT_NUMERIC fails both comparisons and returns false.
			if (TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_VARCHAR") != 0 &&
				TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_LONGVARCHAR") != 0)
			{
				return false;
			}
			return true;
		}

        /// <summary>
        /// Property names these results depend on. The same static array is returned on every call,
        /// so every caller shares one instance.
        /// </summary>
        private static string[] m_dependencies = new string[] {
																   "Type",
																   "ATTMAXLEN",
																   "OBJ_DATATYPE",
																   "IS_SUBTYPE",
																   "HAS_DOMAIN",
																   "IsStandardVariable",
															   };

		public string[] GetDependencies()		{
			return m_dependencies;
		}
	}
}
