/*
 * Basic resolvers for the four sd_border properties. Style offers a fixed list of choices, color
 * defaults to "Accent", and width and radius carry no rules of their own. None of the four names a
 * dependency.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using System.Collections.Generic;

namespace CaldaTro.Resolvers
{
	internal sealed class GroupSDClassThemeStylesd_border_styleResolver : GroupSDClassThemeStyleResourceResolverBase, IValuesResolver
	{
		/// <summary>
		/// Six entries, each with a display name identical to its value. The first entry pairs an
		/// empty value with an empty name. GetValue and GetName search this table for conversions.
		/// </summary>
		static ValuesItem[] m_values = 
		{
				new ValuesItem("", ""),
				new ValuesItem("none", "none"),
				new ValuesItem("dotted", "dotted"),
				new ValuesItem("dashed", "dashed"),
				new ValuesItem("solid", "solid"),
				new ValuesItem("double", "double")
			};

		#region IValuesResolver members

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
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

		#region IResolver members

		public string[] GetDependencies()
		{
			// Devolver null cuando no tenga dependencias
			return null;
		}

		#endregion
	}

	/// <summary>
	/// Default is the string "Accent", reported as present by returning true.
	/// </summary>
	internal sealed class GroupSDClassThemeStylesd_border_colorResolver : GroupSDClassThemeStyleResourceResolverBase, IDefaultResolver
	{
		#region IDefaultResolver members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "Accent";
			return true;
		}

		#endregion

		#region IResolver members

		public string[] GetDependencies()
		{
			// Devolver null cuando no tenga dependencias
			return null;
		}

		#endregion
	}

	/// <summary>
	/// Width and radius get their validation and after-set handling from the shared SD length
	/// resolvers that the factory attaches, not from these classes.
	/// </summary>
	internal sealed class GroupSDClassThemeStylesd_border_widthResolver : GroupSDClassThemeStyleResourceResolverBase
	{
		#region IResolver members

		public string[] GetDependencies()
		{
			// Devolver null cuando no tenga dependencias
			return null;
		}

		#endregion
	}

	internal sealed class GroupSDClassThemeStylesd_border_radiusResolver : GroupSDClassThemeStyleResourceResolverBase
	{
		#region IResolver members

		public string[] GetDependencies()
		{
			// Devolver null cuando no tenga dependencias
			return null;
		}

		#endregion
	}
}
