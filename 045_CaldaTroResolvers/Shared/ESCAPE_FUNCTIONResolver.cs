/*
 * Offers the fixed choices Change_level, Exit_form and None for one property, with Exit_form as
 * the default. Name and value conversions go through the base class's GetValue and GetName over
 * the same array, so the list, the default and the conversions stay in step.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Esc key action: Change_level, Exit_form or None, Exit_form by default as the generator loaders give it.
	/// </summary>
	internal sealed class ESCAPE_FUNCTIONResolver : SharedResourceResolverBase, IDefaultResolver, IValuesResolver
	{
		private static ValuesItem[] m_values = new ValuesItem[] {
			new ValuesItem("Change_level", "Change level"),
			new ValuesItem("Exit_form", "Exit form"),
			new ValuesItem("None", "None")
		};

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "Exit_form";
			return true;
		}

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

		/// <summary>
		/// False makes the choices exclusive, so one value is held at a time.
		/// </summary>
		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}

		public string[] GetDependencies()
		{
			return null;
		}
	}
}
