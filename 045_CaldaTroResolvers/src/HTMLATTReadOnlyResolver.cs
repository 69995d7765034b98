/*
 * Describes a read-only flag whose default, read-only state and validity share one compound
 * condition. Visibility uses a related but different condition, and applicability needs context
 * UserMode 1.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class HTMLATTReadOnlyResolver : HTMLATTResourceResolverBase, IDefaultResolver, IReadOnlyResolver, IValidResolver, IVisibleResolver, IApplyResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The condition holds for an attribute of GxObjClass 13, when visible is false, or for
			// AttType 7 unless it is an attribute of GxObjClass 0. When it holds, the default is
			// true with a true result; otherwise it is false with a false result. For example,
			// visible false alone gives true.
			if ((TypedCompare(propertyBag, "isAttribute", true) == 0 && TypedCompare(propertyBag, "GxObjClass", 13) == 0) || 
			    (TypedCompare(propertyBag, "visible", false) == 0 || (TypedCompare(propertyBag, "AttType", 7) == 0 && (TypedCompare(propertyBag, "isAttribute", true) != 0 || TypedCompare(propertyBag, "GxObjClass", 0) != 0))))
			{
				value = true;

				return true;
			}

			value = false;

			return false;
		}

		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			// Same condition as GetDefaultValue, so the property is locked in exactly the cases
			// where its default is true.
			if ((TypedCompare(propertyBag, "isAttribute", true) == 0 && TypedCompare(propertyBag, "GxObjClass", 13) == 0) || 
			    (TypedCompare(propertyBag, "visible", false) == 0 || (TypedCompare(propertyBag, "AttType", 7) == 0 && (TypedCompare(propertyBag, "isAttribute", true) != 0 || TypedCompare(propertyBag, "GxObjClass", 0) != 0))))
			{
				return true;
			}

			return false;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Hidden for a variable of GxObjClass 0, for AttType 7 unless it is an attribute of
			// GxObjClass 0, or for ControlType 1.
			if ((TypedCompare(propertyBag, "isVariable", true) == 0 && TypedCompare(propertyBag, "GxObjClass", 0) == 0) || 
			    (TypedCompare(propertyBag, "AttType", 7) == 0 && (TypedCompare(propertyBag, "isAttribute", true) != 0 || TypedCompare(propertyBag, "GxObjClass", 0) != 0) || 
			TypedCompare(propertyBag, "ControlType", 1) == 0))
			{
				return false;
			}

			return true;
		}

		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			// Only a false value is checked. It is rejected under the same condition that forces
			// the default to true, so the flag cannot be turned off there.
			if (TypedCompare(propertyBag, value, false) == 0)
			{
				if ((TypedCompare(propertyBag, "isAttribute", true) == 0 && TypedCompare(propertyBag, "GxObjClass", 13) == 0) || 
				    (TypedCompare(propertyBag, "visible", false) == 0 || (TypedCompare(propertyBag, "AttType", 7) == 0 && (TypedCompare(propertyBag, "isAttribute", true) != 0 || TypedCompare(propertyBag, "GxObjClass", 0) != 0))))
				{
					return false;
				}
			}

			return true;
		}

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// Applicability depends only on the context UserMode being 1, independent of every bag
			// value above.
			if (TypedCompareFromContext(propertyBag, "UserMode", 1) == 0)
			{
				return true;
			}

			return false;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		private static string[] m_dependencies = new string[] {
			"isAttribute",
			"GxObjClass",
			"visible",
			"AttType",
			"isVariable",
			"ControlType"
		};
	}
}
