/*
 * Controls a boolean property of an item that defaults to false. It is locked for subtypes, domain
 * items and standard variables, or when the AttEditReadonly comparison matches "-1". It is visible
 * only when OBJ_DATATYPE is DT_NUMERIC.
 */
using System;
using Jalnora.Common.Helpers;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class SDTITEMSignedResolver : SDTITEMResourceResolverBase, IDefaultResolver, IReadOnlyResolver, IVisibleResolver
	{
		/// <summary>
		/// The default ignores the bag, so every item starts as false even where the field is
		/// hidden.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = false;
			return true;
		}
		/// <summary>
		/// Checks are evaluated in order and the first match returns true. Only a bag failing all
		/// four leaves the value editable.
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
			// Every data type other than DT_NUMERIC hides the field, for example DT_CHARACTER.
			if (TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_NUMERIC") != 0)
			{
				return false;
			}
			return true;
		}

        /// <summary>
        /// Shared static list of the property names these checks depend on.
        /// </summary>
        private static string[] m_dependencies = new string[] {
																   "Type",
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
