using System;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Resolver for the help base URL. It is shown only when HELP_MODE is not "WINHTML".
	/// </summary>
	internal sealed class JAVAHELP_BASEURLResolver : JAVAResourceResolverBase, IVisibleResolver
	{
		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Any value other than "WINHTML", including "WEBHTML", makes this setting visible.
			if ( (TypedCompare(propertyBag, "HELP_MODE",  "WINHTML") == 0) )
			{
				return false;
			}
			return true;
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
		/// HELP_MODE must be listed here so that switching the mode refreshes this visibility.
		/// </summary>
		private static string[] m_dependencies = new string[]{"HELP_MODE"};
	}
}
