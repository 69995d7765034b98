/*
 * Describes an alignment property that chooses among left, center and right from a fixed table and
 * defaults to "left". It supplies visibility rules but no applicability check.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class HTMLATTHorizontalAlignmentResolver : HTMLATTResourceResolverBase, IDefaultResolver, IVisibleResolver,IValuesResolver
	{
		/// <summary>
		/// The first argument of each item is the stored form, which is why the default is the
		/// lowercase "left" rather than the display text.
		/// </summary>
		static private ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem("left", "Left"),
			new ValuesItem("center", "Center"),
			new ValuesItem("right", "Right"),
		};

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "left";

			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Each check returns early: AttType 45, 7, 93 or 92, or ControlType 3, hides the
			// property.
			if (TypedCompare(propertyBag, "AttType", 45) == 0)
			{
				return false;
			}

			if (TypedCompare(propertyBag, "ControlType", 3) == 0)
			{
				return false;
			}

			if (TypedCompare(propertyBag, "AttType", 7) == 0)
			{
				return false;
			}

			if (TypedCompare(propertyBag, "AttType", 93) == 0)
			{
				return false;
			}

			if (TypedCompare(propertyBag, "AttType", 92) == 0)
			{
				return false;
			}

			// An abstract layout control is hidden only when the context UserMode is 1; in other
			// modes it still shows.
			if (TypedCompare(propertyBag, "IsAbstractLayoutControl", true) == 0 && TypedCompareFromContext(propertyBag, "UserMode", 1) == 0)
			{
				return false;
			}

			return true;
		}

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}

		public object GetValueFromName(string name)
		{
			return base.GetValue(m_values, name);
		}

		public string GetNameFromValue(object value)
		{
			return base.GetName(m_values, value);
		}

		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		private static string[] m_dependencies = new string[] {
			"AttID",
			"AttType",
			"ControlType",
			"IsAbstractLayoutControl"
		};
	}
}
