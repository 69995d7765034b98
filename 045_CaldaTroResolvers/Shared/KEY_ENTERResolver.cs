using CaldaTro.Common.Resolvers;
using Jalnora.Common.Exceptions;
using Jalnora.Common.Properties;
using System.Collections.Generic;
using System;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Resolver for the Enter key mapping. It is hidden when ASSIGNED_FNC_KEYS is "No", and rejects
	/// "0" and "UMPV".
	/// </summary>
	internal sealed class KEY_ENTERResolver : SharedResourceResolverBase, IValuesResolver, IValidResolver, IVisibleResolver, IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The default "N" selects None, which IsValid accepts, so the default is among the
			// offered values.
			value =  "N";
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if ( (TypedCompare(propertyBag, "ASSIGNED_FNC_KEYS",  "No") == 0) )
			{
				return false;
			}
			return true;
		}

		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			// The rejections below apply to every value, including ones set from outside
			// GetValues.
			if ( (TypedCompare(propertyBag, value,  "UMPV") == 0) )
			{
				return false;
			}
			if ( (TypedCompare(propertyBag, value,  "0") == 0) )
			{
				return false;
			}
			return true;
		}

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			// The choices are computed for each call from the static table, and the table itself
			// is never modified.
			return ResolverBase.Where(m_values, v => IsValid(propertyBag, v.Value));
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

		/// <summary>
		/// Obtiene el array de las propiedades de las que depende este resolver.
		/// Cuando una de estas propiedades cambia, el resolver es notificado
		/// acerca del cambio y asi tiene la oportunidad de ejecutar algun procesamiento.
		/// </summary>
		/// <returns>Array de strings, con los nombres de las propiedades de las que
		/// este resolver depende, o nulo si el resolver no depende de ninguna propiedad</returns>
		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		private static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem("N", "None"), 
			new ValuesItem("0", "Disabled"), 
			new ValuesItem("1", "F1"), 
			new ValuesItem("2", "F2"), 
			new ValuesItem("3", "F3"), 
			new ValuesItem("4", "F4"), 
			new ValuesItem("5", "F5"), 
			new ValuesItem("6", "F6"), 
			new ValuesItem("7", "F7"), 
			new ValuesItem("8", "F8"), 
			new ValuesItem("9", "F9"), 
			new ValuesItem("10", "F10"), 
			new ValuesItem("11", "F11"), 
			new ValuesItem("12", "F12"), 
			new ValuesItem("13", "F13 (Shift-F1)"), 
			new ValuesItem("14", "F14 (Shift-F2)"), 
			new ValuesItem("15", "F15 (Shift-F3)"), 
			new ValuesItem("16", "F16 (Shift-F4)"), 
			new ValuesItem("17", "F17 (Shift-F5)"), 
			new ValuesItem("18", "F18 (Shift-F6)"), 
			new ValuesItem("19", "F19 (Shift-F7)"), 
			new ValuesItem("20", "F20 (Shift-F8)"), 
			new ValuesItem("21", "F21 (Shift-F9)"), 
			new ValuesItem("22", "F22 (Shift-F10)"), 
			new ValuesItem("23", "F23 (Shift-F11)"), 
			new ValuesItem("24", "F24 (Shift-F12)"), 
			new ValuesItem("UMPV", "Use Environment property value")
		};
		/// <summary>
		/// ASSIGNED_FNC_KEYS is the only dependency because IsVisible reads no other property.
		/// </summary>
		private static string[] m_dependencies = new string[]{"ASSIGNED_FNC_KEYS"};
	}
}
