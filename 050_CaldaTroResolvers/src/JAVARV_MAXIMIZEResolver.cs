using System;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using System.Collections.Generic;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Resolver for maximizing the report viewer window. It is hidden when IS_WEB_GEN is true.
	/// </summary>
	internal sealed class JAVARV_MAXIMIZEResolver : JAVAResourceResolverBase, IValuesResolver, IVisibleResolver, IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value =  "No";
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// The comparison is against the boolean true rather than a string, unlike the
			// "Yes"/"No" checks elsewhere.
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
		/// IS_WEB_GEN is listed so that a change to it causes visibility to be evaluated again.
		/// </summary>
		private static string[] m_dependencies = new string[]{"IS_WEB_GEN"};
	}
}
