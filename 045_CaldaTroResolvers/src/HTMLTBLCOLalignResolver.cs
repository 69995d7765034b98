/*
 * Drives the column's align property: a nine-entry value table, a fixed left default, a list
 * narrowed by IsValid, and visibility that depends on IsAbstractLayoutControl and the user mode.
 * Name and value conversion pass the full table to the base helpers, while GetValues yields only
 * entries that pass IsValid.
 */
using static CaldaTro.Resolvers.TableControlProperties;
namespace CaldaTro.Resolvers
{
	using System.Collections.Generic;
	using Jalnora.Common.Properties;

	internal sealed class HTMLTBLCOLalignResolver : HTMLTBLCOLResourceResolverBase, IDefaultResolver, IValuesResolver, IValidResolver, IVisibleResolver
	{
		/// <summary>
		/// Only center, left and right pass IsValid; the other six stay in the table that GetValue
		/// and GetName receive.
		/// </summary>
		static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem("center", "Center"),
			new ValuesItem("left", "Left"),
			new ValuesItem("right", "Right"),
			new ValuesItem("textTop", "TextTop"),
			new ValuesItem("top", "Top"),
			new ValuesItem("middle", "Middle"),
			new ValuesItem("absMiddle", "AbsMiddle"),
			new ValuesItem("bottom", "Bottom"),
			new ValuesItem("absBottom", "AbsBottom"),
		};

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "left";
			return true;
		}

		/// <summary>
		/// Hidden when the control is an abstract layout control in Jalnora user mode.
		/// </summary>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, IsAbstractLayoutControlProperty, true) == 0 && TypedCompareFromContext(propertyBag, UserModeProperty, UserModeEnum.Jalnora) == 0)
				return false;

			return true;
		}

		/// <summary>
		/// Compares value against each vertical name in turn; for example, top matches the second
		/// check and returns false, while center reaches the end and returns true.
		/// </summary>
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			if (TypedCompare(propertyBag, value, "textTop") == 0) return false;
			if (TypedCompare(propertyBag, value, "top") == 0) return false;
			if (TypedCompare(propertyBag, value, "middle") == 0) return false;
			if (TypedCompare(propertyBag, value, "absMiddle") == 0) return false;
			if (TypedCompare(propertyBag, value, "bottom") == 0) return false;
			if (TypedCompare(propertyBag, value, "absBottom") == 0) return false;
			return true;
		}

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			// With the current checks this yields center, left, right, in table order.
			return Where(m_values, v => IsValid(propertyBag, v.Value));
		}

		public object GetValueFromName(string name)
		{
			return GetValue(m_values, name);
		}

		public string GetNameFromValue(object value)
		{
			return GetName(m_values, value);
		}

		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}
		
		static string[] m_dependencies = new string[] { IsAbstractLayoutControlProperty };
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
