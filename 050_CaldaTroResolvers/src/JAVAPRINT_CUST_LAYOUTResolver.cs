using System;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using System.Collections.Generic;
using Jalnora.Common.Exceptions;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Resolver for the custom print layout setting. Yes and No are valid, and "UMPV" is excluded.
	/// </summary>
	internal sealed class JAVAPRINT_CUST_LAYOUTResolver : JAVAResourceResolverBase, IValuesResolver, IValidResolver, IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The default "No" passes IsValid, so it appears among the offered choices.
			value =  "No";
			return true;
		}

		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			// This is the only rule here. "UMPV" remains in m_values for name lookup but is never
			// offered.
			if ( (TypedCompare(propertyBag, value,  "UMPV") == 0) )
			{
				return false;
			}
			return true;
		}

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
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
			return null;
		}

		/// <summary>
		/// The "UMPV" entry is kept so that its name still resolves through GetValueFromName and
		/// GetNameFromValue.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem("Yes", "Yes"), 
			new ValuesItem("No", "No"), 
			new ValuesItem("UMPV", "Use Environment property value")
		};
	}
}
