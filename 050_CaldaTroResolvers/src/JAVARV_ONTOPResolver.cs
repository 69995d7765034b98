using System;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using System.Collections.Generic;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Resolver for keeping the report viewer window on top. It is hidden for web generation.
	/// </summary>
	internal sealed class JAVARV_ONTOPResolver : JAVAResourceResolverBase, IValuesResolver, IVisibleResolver, IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The default "No" is one of the two codes in m_values.
			value =  "No";
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// IS_WEB_GEN is compared as a boolean, so it must hold a bool value for this check to
			// match.
			if ( (TypedCompare(propertyBag, "IS_WEB_GEN",  true) == 0) )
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
			new ValuesItem("Yes", "Yes"), 
			new ValuesItem("No", "No")
		};
		/// <summary>
		/// This dependency must stay in step with the property read in IsVisible.
		/// </summary>
		private static string[] m_dependencies = new string[]{"IS_WEB_GEN"};
	}
}
