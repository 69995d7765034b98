/*
 * Resolves a horizontal alignment property with three string values, defaulting to left. The
 * property is hidden for several AttType and ControlType values, for user controls, and for one
 * combination of two context flags. The full list of values is offered whatever the bag holds.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class SDTITEMHorizontalAlignmentResolver : SDTITEMResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
	{
		/// <summary>
		/// Each entry pairs a lowercase stored value with a capitalized display name.
		/// </summary>
		private static Jalnora.Common.Properties.ValuesItem[] m_values = new Jalnora.Common.Properties.ValuesItem[]
			{
				new ValuesItem("left", "Left"),
				new ValuesItem("center", "Center"),
				new ValuesItem("right", "Right"),
			};

		private static string[] m_dependencies = new string[] { "AttType", "IsUserControl", "ControlType", "AttID" };

		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The default must match one of the keys in m_values; here it is the first.
			value = "left";
			return true;
		}

		#endregion

		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "AttType", 7) == 0)
				return false;
			if (TypedCompare(propertyBag, "AttType", 14) == 0)
				return false;
			if (TypedCompare(propertyBag, "IsUserControl", true) == 0)
				return false;
			if (TypedCompare(propertyBag, "ControlType", 999) == 0)
				return false;
			if (TypedCompare(propertyBag, "AttType", 45) == 0)
				return false;
			// ControlType 3 hides this property; other control types continue on to the remaining
			// checks.
			if (TypedCompare(propertyBag, "ControlType", 3) == 0)
				return false;
			if (TypedCompare(propertyBag, "AttType", 93) == 0)
				return false;
			if (TypedCompare(propertyBag, "AttType", 92) == 0)
				return false;
			// Both context flags must match together. An abstract layout control with UserMode 1
			// is hidden, while either condition alone leaves the property visible.
			if (TypedCompareFromContext(propertyBag, "IsAbstractLayoutControl", true) == 0 && TypedCompareFromContext(propertyBag, "UserMode", 1) == 0)
				return false;


			return true;
		}

		#endregion

		#region IValuesResolver Members

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			// The list is not filtered and the bag is not consulted, so every entry is always
			// offered.
			return m_values;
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

		#endregion

		public override string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
