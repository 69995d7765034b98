/*
 * Resolver for background_image_mode that offers a fixed two-entry list and defaults to "stretch".
 * The list maps "stretch" to the name "Scale To Fill" and "tile" to "Tile".
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using System.Collections.Generic;

namespace CaldaTro.Resolvers
{
	internal sealed class GroupSDClassThemeStylebackground_image_modeResolver : GroupSDClassThemeStyleResourceResolverBase, IDefaultResolver, IValuesResolver
	{
		/// <summary>
		/// A static table shared by every instance. GetValues returns it directly, and both
		/// name/value conversions search it.
		/// </summary>
		static ValuesItem[] m_values = 
		{
				new ValuesItem("stretch", "Scale To Fill"),
				new ValuesItem("tile", "Tile"),
			};

		#region IDefaultResolver members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "stretch";
			return true;
		}

		#endregion

		#region IValuesResolver members

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}

		/// <summary>
		/// Converts a name to a value, and the method below converts back, through the base
		/// GetValue and GetName over m_values. For example, "Scale To Fill" maps to "stretch".
		/// </summary>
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
}
