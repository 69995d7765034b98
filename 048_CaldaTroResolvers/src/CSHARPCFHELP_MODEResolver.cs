using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;
using System.Collections.Generic;
using System;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Resolver for the help mode. Its value controls whether HELP_BASEURL is shown, and it is
	/// hidden for web generation.
	/// </summary>
	internal sealed class CSHARPCFHELP_MODEResolver : CSHARPCFResourceResolverBase, IValuesResolver, IVisibleResolver, IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The default "WINHTML" keeps HELP_BASEURL hidden until "WEBHTML" is chosen.
			value =  "WINHTML";
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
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

		/// <summary>
		/// The code "WINHTML" is compared literally by the HELP_BASEURL resolver, so renaming it
		/// would change that resolver's behavior.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem("WINHTML", "Windows HTML Help"), 
			new ValuesItem("WEBHTML", "Web HTML Help")
		};
		private static string[] m_dependencies = new string[]{"IS_WEB_GEN"};
	}
}
