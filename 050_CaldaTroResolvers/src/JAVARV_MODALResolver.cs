using System;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using System.Collections.Generic;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Resolver for whether the report viewer window is modal. It is hidden when IS_WEB_GEN is
	/// true.
	/// </summary>
	internal sealed class JAVARV_MODALResolver : JAVAResourceResolverBase, IValuesResolver, IVisibleResolver, IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// This defaults to "Yes", unlike the maximize and on-top settings, which default to
			// "No".
			value =  "Yes";
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// When generating for the web, this setting is hidden, though its value is left
			// unchanged.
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
		/// Notification of IS_WEB_GEN changes relies on this entry.
		/// </summary>
		private static string[] m_dependencies = new string[]{"IS_WEB_GEN"};
	}
}
