using System;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using System.Collections.Generic;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Resolver for graphical report output. It has no validity or visibility rule.
	/// </summary>
	internal sealed class JAVAGRAPH_RPT_OUTPUTResolver : JAVAResourceResolverBase, IValuesResolver, IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The default must equal one of the codes below exactly. The codes carry a GRAPH_
			// prefix that sets them apart from the TEXT_ codes.
			value =  "GRAPH_RPT_OUTPUT_RV";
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
		/// The display names match those in the text report resolver, but the codes differ. A value
		/// from one setting will therefore not match an entry in the other.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem("GRAPH_RPT_OUTPUT_RV", "Report Viewer"), 
			new ValuesItem("GRAPH_RPT_OUTPUT_TXT", "Text")
		};
	}
}
