using System;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using System.Collections.Generic;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Resolver for text report output, parallel to the graphical one but using TEXT_ codes.
	/// </summary>
	internal sealed class JAVATEXT_RPT_OUTPUTResolver : JAVAResourceResolverBase, IValuesResolver, IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The default is Text here, while the graphical setting defaults to Report Viewer.
			value =  "TEXT_RPT_OUTPUT_TXT";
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
			return null;
		}

		/// <summary>
		/// These codes must not be swapped with the GRAPH_ ones, since lookup is by exact code.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem("TEXT_RPT_OUTPUT_RV", "Report Viewer"), 
			new ValuesItem("TEXT_RPT_OUTPUT_TXT", "Text")
		};
	}
}
